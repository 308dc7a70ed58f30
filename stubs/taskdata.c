/* Quadratic, conic, affine and semidefinite problem data of a task, for the stand-in (see env.c):
   quadratic terms, old-style cones, domains, AFEs (F, g, barF), ACCs, DJCs, barvars, symmetric
   matrices, barC, barA and the barvar parts of solutions. The layout is described in task.h. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "task.h"

void taskdata_init(task *t)
{
  t->v.qobj = t->v.qcon = VEC(qent);
  t->v.cone = VEC(cone);
  t->v.conesub = t->v.bardim = VEC(int32_t);
  t->v.dom = VEC(dom);
  t->v.domalpha = t->v.afeg = t->v.accb = t->v.djcb = VEC(double);
  t->v.afef = VEC(fent);
  t->v.barf = t->v.barc = t->v.bara = VEC(barent);
  t->v.acc = VEC(acc);
  t->v.accafe = t->v.djcdom = t->v.djcafe = t->v.djcterm = VEC(int64_t);
  t->v.djc = VEC(djc);
  t->v.symmat = VEC(symmat);
  t->v.symment = VEC(ment);
  t->v.barterm = VEC(barterm);
  t->v.conename = t->v.domname = t->v.accname = t->v.djcname = t->v.barvarname = STRVEC;
  for (int w = 0; w < 3; w++) t->v.barx[w] = t->v.bars[w] = VEC(double);
}
