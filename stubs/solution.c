/* Solutions of a task, for the stand-in (see env.c): the status keys and values that put* stores,
   read back by get*, and what is computed from them and the problem data.

   A solution (itr, bas, itg) is defined by the first put into it: every item starts at zero and
   both statuses at unknown, which they stay, since only the optimiser sets them and it is not
   rebuilt. Reading a solution that was never put fails with err_undef_solution. A NULL output
   array is not written; a NULL array given to putsolution leaves that item as it was.

   The computed values, with x = xx, and a bound violation bviol(bk, l, u, v) = the largest of 0,
   l - v (bk lo, fx, ra) and v - u (bk up, fx, ra):
   - primal objective = cfix + sum_j c_j x_j.
   - norms nrmxc, nrmxx: the largest magnitude in xc and in xx.
   - reduced cost d_j = c_j - sum_i a_ij y_i.
   - pviolcon_i = max(bviol(bkc_i, blc_i, buc_i, xc_i), |xc_i - sum_j a_ij x_j|);
     pviolvar_j = bviol(bkx_j, blx_j, bux_j, x_j).
   - dual objective = cfix + sum_i (blc_i slc_i - buc_i suc_i) + sum_j (blx_j slx_j - bux_j sux_j),
     each term taken only where its bound is finite (lo: lower, up: upper, fx and ra: both).
   - dual violation of a multiplier s on bound b: max(0, -s), or |s| where b is infinite (bk fr, or
     the missing side of lo and up).
     dviolcon = the largest over constraints of |y_i - slc_i + suc_i| and the violations of slc_i
     and suc_i; dviolvar = the largest over variables of |d_j - slx_j + sux_j - snx_j| and the
     violations of slx_j and sux_j.
   - pviolitg is 0: variables are never integer here.
   - getprobtype: lo.
   A solution info item with nothing to measure is 0. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "task.h"

#define NCON(t) ((t)->v.conbk.n)
#define NVAR(t) ((t)->v.varbk.n)
#define D(v, k) AT(v, double, k)

enum { NUM_SOL = 3 };
static const char *const solname[NUM_SOL] = { "itr", "bas", "itg" };

typedef struct sol sol;

void sol_init(task *t)
{
  for (int s = 0; s < NUM_SOL; s++) {
    sol *p = &t->v.sol[s];
    p->sta = p->skc = p->skx = p->skn = VEC(int32_t);
    p->xc = p->xx = p->y = p->slc = p->suc = p->slx = p->sux = p->snx = p->doty = VEC(double);
  }
}

/* The solution whichsol sized to the task's counts. One never put is defined when def is set, and
   is an error otherwise; NULL after an error, with the answer in t->ans. */
static sol *sol_of(task *t, const char *fn, int32_t whichsol, int def)
{
  if (whichsol < 0 || whichsol >= NUM_SOL) {
    task_fail(t, RES_ERR_WHICHSOL, "%s: %d is not a solution type.", fn, whichsol);
    return NULL;
  }
  sol *p = &t->v.sol[whichsol];
  if (!p->sta.n && !def) {
    task_fail(t, RES_ERR_UNDEF_SOLUTION, "%s: solution %s is not defined.", fn, solname[whichsol]);
    return NULL;
  }
  vec_resize(&p->sta, 2);
  vec *const con[] = { &p->skc, &p->xc, &p->y, &p->slc, &p->suc };
  vec *const var[] = { &p->skx, &p->xx, &p->slx, &p->sux, &p->snx };
  for (int k = 0; k < 5; k++) { vec_resize(con[k], NCON(t)); vec_resize(var[k], NVAR(t)); }
  return p;
}

#define SOL(p, fn, def) sol *p = sol_of(t, fn, whichsol, def); if (!p) return t->ans

/* Copies elements first..last-1 from src into v, or from v into dst; NULL copies nothing. */
static void put(vec *v, int64_t first, int64_t last, const void *src)
{
  if (src && last > first) memcpy((char *)v->p + first * v->size, src, (last - first) * v->size);
}

static void get(const vec *v, int64_t first, int64_t last, void *dst)
{
  if (dst && last > first) memcpy(dst, (char *)v->p + first * v->size, (last - first) * v->size);
}

/* Whole items and slices of them; what names the index for a range error. */
#define PUT(name, item) \
  int32_t MSK_XX_##name(task *t, int32_t whichsol, const void *x) \
  { SOL(p, #name, 1); put(&p->item, 0, p->item.n, x); return RES_OK; }
#define GET(name, item) \
  int32_t MSK_XX_##name(task *t, int32_t whichsol, void *x) \
  { SOL(p, #name, 0); get(&p->item, 0, p->item.n, x); return RES_OK; }
#define PUTSLICE(name, item, what) \
  int32_t MSK_XX_##name(task *t, int32_t whichsol, int32_t first, int32_t last, const void *x) \
  { SOL(p, #name, 1); CHK(chk_range(t, #name, what, first, last, p->item.n)); put(&p->item, first, last, x); return RES_OK; }
#define GETSLICE(name, item, what) \
  int32_t MSK_XX_##name(task *t, int32_t whichsol, int32_t first, int32_t last, void *x) \
  { SOL(p, #name, 0); CHK(chk_range(t, #name, what, first, last, p->item.n)); get(&p->item, first, last, x); return RES_OK; }

PUT(putskc, skc) PUT(putskx, skx) PUT(putslc, slc) PUT(putsuc, suc) PUT(putslx, slx) PUT(putsux, sux) PUT(putsnx, snx)
PUTSLICE(putskcslice, skc, "constraint") PUTSLICE(putskxslice, skx, "variable")
PUTSLICE(putslcslice, slc, "constraint") PUTSLICE(putsucslice, suc, "constraint")
PUTSLICE(putslxslice, slx, "variable") PUTSLICE(putsnxslice, snx, "variable")
GET(getskc, skc) GET(getskx, skx) GET(getskn, skn) GET(getslc, slc) GET(getslx, slx) GET(getsnx, snx) GET(getxx, xx)
GETSLICE(getskcslice, skc, "constraint") GETSLICE(getskxslice, skx, "variable")
GETSLICE(getslcslice, slc, "constraint") GETSLICE(getslxslice, slx, "variable") GETSLICE(getsnxslice, snx, "variable")

int32_t MSK_XX_putsolutionnew(task *t, int32_t whichsol, const int32_t *skc, const int32_t *skx, const int32_t *skn,
                              const double *xc, const double *xx, const double *y, const double *slc, const double *suc,
                              const double *slx, const double *sux, const double *snx, const double *doty)
{
  SOL(p, "putsolution", 1);
  vec *const item[] = { &p->skc, &p->skx, &p->skn, &p->xc, &p->xx, &p->y, &p->slc, &p->suc, &p->slx, &p->sux, &p->snx, &p->doty };
  const void *src[] = { skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx, doty };
  for (int k = 0; k < 12; k++) put(item[k], 0, item[k]->n, src[k]);
  return RES_OK;
}

int32_t MSK_XX_putsolution(task *t, int32_t whichsol, const int32_t *skc, const int32_t *skx, const int32_t *skn,
                           const double *xc, const double *xx, const double *y, const double *slc, const double *suc,
                           const double *slx, const double *sux, const double *snx)
{
  return MSK_XX_putsolutionnew(t, whichsol, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx, NULL);
}

int32_t MSK_XX_putconsolutioni(task *t, int32_t i, int32_t whichsol, int32_t sk, double x, double sl, double su)
{
  CHK(chk_range(t, "putconsolutioni", "constraint", i, i + 1, NCON(t)));
  SOL(p, "putconsolutioni", 1);
  AT(p->skc, int32_t, i) = sk;
  D(p->xc, i) = x;
  D(p->slc, i) = sl;
  D(p->suc, i) = su;
  return RES_OK;
}

int32_t MSK_XX_putsolutionyi(task *t, int32_t i, int32_t whichsol, double y)
{
  CHK(chk_range(t, "putsolutionyi", "constraint", i, i + 1, NCON(t)));
  SOL(p, "putsolutionyi", 1);
  D(p->y, i) = y;
  return RES_OK;
}

int32_t MSK_XX_getsolution(task *t, int32_t whichsol, int32_t *prosta, int32_t *solsta,
                           int32_t *skc, int32_t *skx, int32_t *skn, double *xc, double *xx, double *y,
                           double *slc, double *suc, double *slx, double *sux, double *snx)
{
  SOL(p, "getsolution", 0);
  const vec *const item[] = { &p->sta, &p->sta, &p->skc, &p->skx, &p->skn, &p->xc, &p->xx, &p->y, &p->slc, &p->suc, &p->slx, &p->sux, &p->snx };
  void *dst[] = { prosta, solsta, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx };
  get(item[0], 0, 1, dst[0]);
  get(item[1], 1, 2, dst[1]);
  for (int k = 2; k < 13; k++) get(item[k], 0, item[k]->n, dst[k]);
  return RES_OK;
}

int32_t MSK_XX_getprosta(task *t, int32_t whichsol, int32_t *prosta)
{
  SOL(p, "getprosta", 0);
  *prosta = AT(p->sta, int32_t, 0);
  return RES_OK;
}

int32_t MSK_XX_getsolsta(task *t, int32_t whichsol, int32_t *solsta)
{
  SOL(p, "getsolsta", 0);
  *solsta = AT(p->sta, int32_t, 1);
  return RES_OK;
}

/* Computed values */

static double bviol(int32_t bk, double l, double u, double v)
{
  double r = 0;
  if (bk == BK_LO || bk == BK_FX || bk == BK_RA) r = fmax(r, l - v);
  if (bk == BK_UP || bk == BK_FX || bk == BK_RA) r = fmax(r, v - u);
  return r;
}

/* The dual violation of multiplier s on a bound that is finite or not. */
static double sviol(int finite, double s) { return finite ? fmax(0, -s) : fabs(s); }
static int lofinite(int32_t bk) { return bk == BK_LO || bk == BK_FX || bk == BK_RA; }
static int upfinite(int32_t bk) { return bk == BK_UP || bk == BK_FX || bk == BK_RA; }

/* ax = A x, and at = A^T y (either NULL to skip), each calloc'ed. */
static void aprod(task *t, const sol *p, double **ax, double **aty)
{
  if (ax) *ax = calloc(NCON(t) + 1, sizeof(double));
  if (aty) *aty = calloc(NVAR(t) + 1, sizeof(double));
  for (int64_t k = 0; k < t->v.a.n; k++) {
    aent e = AT(t->v.a, aent, k);
    if (ax) (*ax)[e.i] += e.v * D(p->xx, e.j);
    if (aty) (*aty)[e.j] += e.v * D(p->y, e.i);
  }
}

static double primalobj(task *t, const sol *p)
{
  double r = t->s.cfix;
  for (int64_t j = 0; j < NVAR(t); j++) r += D(t->v.c, j) * D(p->xx, j);
  return r;
}

static double conviol(task *t, const sol *p, const double *ax, int64_t i)
{
  return fmax(bviol(AT(t->v.conbk, int32_t, i), D(t->v.conbl, i), D(t->v.conbu, i), D(p->xc, i)), fabs(D(p->xc, i) - ax[i]));
}

static double varviol(task *t, const sol *p, int64_t j)
{
  return bviol(AT(t->v.varbk, int32_t, j), D(t->v.varbl, j), D(t->v.varbu, j), D(p->xx, j));
}

static double maxabs(const vec *v)
{
  double r = 0;
  for (int64_t k = 0; k < v->n; k++) r = fmax(r, fabs(D(*v, k)));
  return r;
}

int32_t MSK_XX_getprimalobj(task *t, int32_t whichsol, double *primalobj_)
{
  SOL(p, "getprimalobj", 0);
  *primalobj_ = primalobj(t, p);
  return RES_OK;
}

int32_t MSK_XX_getprimalsolutionnorms(task *t, int32_t whichsol, double *nrmxc, double *nrmxx, double *nrmbarx)
{
  SOL(p, "getprimalsolutionnorms", 0);
  *nrmxc = maxabs(&p->xc);
  *nrmxx = maxabs(&p->xx);
  *nrmbarx = 0;
  return RES_OK;
}

int32_t MSK_XX_getreducedcosts(task *t, int32_t whichsol, int32_t first, int32_t last, double *redcosts)
{
  SOL(p, "getreducedcosts", 0);
  CHK(chk_range(t, "getreducedcosts", "variable", first, last, NVAR(t)));
  double *aty;
  aprod(t, p, NULL, &aty);
  for (int32_t j = first; redcosts && j < last; j++) redcosts[j - first] = D(t->v.c, j) - aty[j];
  free(aty);
  return RES_OK;
}

int32_t MSK_XX_getpviolcon(task *t, int32_t whichsol, int32_t num, const int32_t *sub, double *viol)
{
  SOL(p, "getpviolcon", 0);
  CHK(chk_list(t, "getpviolcon", "constraint", num, sub, NCON(t)));
  double *ax;
  aprod(t, p, &ax, NULL);
  for (int32_t k = 0; k < num; k++) viol[k] = conviol(t, p, ax, sub[k]);
  free(ax);
  return RES_OK;
}

int32_t MSK_XX_getpviolvar(task *t, int32_t whichsol, int32_t num, const int32_t *sub, double *viol)
{
  SOL(p, "getpviolvar", 0);
  CHK(chk_list(t, "getpviolvar", "variable", num, sub, NVAR(t)));
  for (int32_t k = 0; k < num; k++) viol[k] = varviol(t, p, sub[k]);
  return RES_OK;
}

/* The solution info items, in getsolutioninfonew's order. */
enum { POBJ, PVIOLCON, PVIOLVAR, PVIOLBARVAR, PVIOLCONE, PVIOLACC, PVIOLDJC, PVIOLITG,
       DOBJ, DVIOLCON, DVIOLVAR, DVIOLBARVAR, DVIOLCONE, DVIOLACC, NUM_INFO };

static void solinfo(task *t, const sol *p, double *r)
{
  double *ax, *aty;
  aprod(t, p, &ax, &aty);
  memset(r, 0, NUM_INFO * sizeof(double));
  r[POBJ] = primalobj(t, p);
  r[DOBJ] = t->s.cfix;
  for (int64_t i = 0; i < NCON(t); i++) {
    int32_t bk = AT(t->v.conbk, int32_t, i);
    double slc = D(p->slc, i), suc = D(p->suc, i);
    r[PVIOLCON] = fmax(r[PVIOLCON], conviol(t, p, ax, i));
    if (lofinite(bk)) r[DOBJ] += D(t->v.conbl, i) * slc;
    if (upfinite(bk)) r[DOBJ] -= D(t->v.conbu, i) * suc;
    r[DVIOLCON] = fmax(r[DVIOLCON], fmax(fabs(D(p->y, i) - slc + suc), fmax(sviol(lofinite(bk), slc), sviol(upfinite(bk), suc))));
  }
  for (int64_t j = 0; j < NVAR(t); j++) {
    int32_t bk = AT(t->v.varbk, int32_t, j);
    double slx = D(p->slx, j), sux = D(p->sux, j);
    r[PVIOLVAR] = fmax(r[PVIOLVAR], varviol(t, p, j));
    if (lofinite(bk)) r[DOBJ] += D(t->v.varbl, j) * slx;
    if (upfinite(bk)) r[DOBJ] -= D(t->v.varbu, j) * sux;
    double res = D(t->v.c, j) - aty[j] - slx + sux - D(p->snx, j);
    r[DVIOLVAR] = fmax(r[DVIOLVAR], fmax(fabs(res), fmax(sviol(lofinite(bk), slx), sviol(upfinite(bk), sux))));
  }
  free(ax);
  free(aty);
}

int32_t MSK_XX_getsolutioninfonew(task *t, int32_t whichsol, double *pobj, double *pviolcon, double *pviolvar, double *pviolbarvar,
                                  double *pviolcone, double *pviolacc, double *pvioldjc, double *pviolitg, double *dobj,
                                  double *dviolcon, double *dviolvar, double *dviolbarvar, double *dviolcone, double *dviolacc)
{
  SOL(p, "getsolutioninfo", 0);
  double r[NUM_INFO];
  double *out[NUM_INFO] = { pobj, pviolcon, pviolvar, pviolbarvar, pviolcone, pviolacc, pvioldjc, pviolitg,
                            dobj, dviolcon, dviolvar, dviolbarvar, dviolcone, dviolacc };
  solinfo(t, p, r);
  for (int k = 0; k < NUM_INFO; k++) if (out[k]) *out[k] = r[k];
  return RES_OK;
}

int32_t MSK_XX_getsolutioninfo(task *t, int32_t whichsol, double *pobj, double *pviolcon, double *pviolvar, double *pviolbarvar,
                               double *pviolcone, double *pviolitg, double *dobj, double *dviolcon, double *dviolvar,
                               double *dviolbarvar, double *dviolcone)
{
  return MSK_XX_getsolutioninfonew(t, whichsol, pobj, pviolcon, pviolvar, pviolbarvar, pviolcone, NULL, NULL, pviolitg,
                                   dobj, dviolcon, dviolvar, dviolbarvar, dviolcone, NULL);
}

int32_t MSK_XX_getprobtype(task *t, int32_t *probtype)
{
  (void)t;
  *probtype = 0;
  return RES_OK;
}

/* A report of the solution's statuses, objectives and largest violations. */
int32_t MSK_XX_analyzesolution(task *t, int32_t whichstream, int32_t whichsol)
{
  SOL(p, "analyzesolution", 0);
  static const char *const name[NUM_INFO] = {
    "primal objective", "constraint violation", "variable violation", "barvar violation", "cone violation",
    "ACC violation", "DJC violation", "integer violation", "dual objective", "dual constraint violation",
    "dual variable violation", "dual barvar violation", "dual cone violation", "dual ACC violation" };
  double r[NUM_INFO];
  solinfo(t, p, r);
  task_msg(t, whichstream, "Solution %s: problem status %s, solution status %s\n", solname[whichsol],
           AT(p->sta, int32_t, 0) ? "known" : "unknown", AT(p->sta, int32_t, 1) ? "known" : "unknown");
  for (int k = 0; k < NUM_INFO; k++) task_msg(t, whichstream, "  %-26s %.6g\n", name[k], r[k]);
  return RES_OK;
}
