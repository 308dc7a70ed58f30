/* Constraints, variables, the objective, the matrix A and constraint names of a task, for the
   stand-in (see env.c). A constraint is appended free, a variable fixed at zero. A is kept as
   entries sorted by (row, column); an entry whose magnitude is at most the truncation tolerance
   is not kept. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "task.h"

#define NCON(t) ((t)->v.conbk.n)
#define NVAR(t) ((t)->v.varbk.n)
#define CON(t, i, bk, bl, bu) (AT((t)->v.conbk, int32_t, i) = (bk), AT((t)->v.conbl, double, i) = (bl), AT((t)->v.conbu, double, i) = (bu))

static void resize_all(vec *const *vs, int64_t n) { for (; *vs; vs++) vec_resize(*vs, n); }

int32_t MSK_XX_appendcons(task *t, int32_t num)
{
  CHK(chk_append(t, "appendcons", num));
  int64_t n = NCON(t);
  resize_all((vec *const[]){ &t->v.conbk, &t->v.conbl, &t->v.conbu, &t->v.conname, NULL }, n + num);
  for (int64_t i = n; i < n + num; i++) CON(t, i, BK_FR, -INFINITY, INFINITY);
  return RES_OK;
}

int32_t MSK_XX_appendvars(task *t, int32_t num)
{
  CHK(chk_append(t, "appendvars", num));
  int64_t n = NVAR(t);
  resize_all((vec *const[]){ &t->v.varbk, &t->v.varbl, &t->v.varbu, &t->v.c, NULL }, n + num);
  for (int64_t j = n; j < n + num; j++) AT(t->v.varbk, int32_t, j) = BK_FX;
  return RES_OK;
}

int32_t MSK_XX_getnumcon(task *t, int32_t *n) { *n = NCON(t); return RES_OK; }
int32_t MSK_XX_getnumvar(task *t, int32_t *n) { *n = NVAR(t); return RES_OK; }

/* Constraint bounds */

int32_t MSK_XX_putconbound(task *t, int32_t i, int32_t bk, double bl, double bu)
{
  CHK(chk_range(t, "putconbound", "constraint", i, i + 1, NCON(t)));
  CON(t, i, bk, bl, bu);
  return RES_OK;
}

int32_t MSK_XX_putconboundlist(task *t, int32_t num, const int32_t *sub, const int32_t *bk, const double *bl, const double *bu)
{
  CHK(chk_list(t, "putconboundlist", "constraint", num, sub, NCON(t)));
  for (int32_t k = 0; k < num; k++) CON(t, sub[k], bk[k], bl[k], bu[k]);
  return RES_OK;
}

int32_t MSK_XX_putconboundlistconst(task *t, int32_t num, const int32_t *sub, int32_t bk, double bl, double bu)
{
  CHK(chk_list(t, "putconboundlistconst", "constraint", num, sub, NCON(t)));
  for (int32_t k = 0; k < num; k++) CON(t, sub[k], bk, bl, bu);
  return RES_OK;
}

int32_t MSK_XX_putconboundslice(task *t, int32_t first, int32_t last, const int32_t *bk, const double *bl, const double *bu)
{
  CHK(chk_range(t, "putconboundslice", "constraint", first, last, NCON(t)));
  for (int32_t i = first; i < last; i++) CON(t, i, bk[i - first], bl[i - first], bu[i - first]);
  return RES_OK;
}

int32_t MSK_XX_putconboundsliceconst(task *t, int32_t first, int32_t last, int32_t bk, double bl, double bu)
{
  CHK(chk_range(t, "putconboundsliceconst", "constraint", first, last, NCON(t)));
  for (int32_t i = first; i < last; i++) CON(t, i, bk, bl, bu);
  return RES_OK;
}

/* Output arrays that are NULL are not written. */
int32_t MSK_XX_getconboundslice(task *t, int32_t first, int32_t last, int32_t *bk, double *bl, double *bu)
{
  CHK(chk_range(t, "getconboundslice", "constraint", first, last, NCON(t)));
  for (int32_t i = first; i < last; i++) {
    if (bk) bk[i - first] = AT(t->v.conbk, int32_t, i);
    if (bl) bl[i - first] = AT(t->v.conbl, double, i);
    if (bu) bu[i - first] = AT(t->v.conbu, double, i);
  }
  return RES_OK;
}

int32_t MSK_XX_getconbound(task *t, int32_t i, int32_t *bk, double *bl, double *bu)
{
  CHK(chk_range(t, "getconbound", "constraint", i, i + 1, NCON(t)));
  return MSK_XX_getconboundslice(t, i, i + 1, bk, bl, bu);
}

/* Objective */

int32_t MSK_XX_putcslice(task *t, int32_t first, int32_t last, const double *c)
{
  CHK(chk_range(t, "putcslice", "variable", first, last, NVAR(t)));
  memcpy(&AT(t->v.c, double, first), c, (last - first) * sizeof(double));
  return RES_OK;
}

int32_t MSK_XX_putcj(task *t, int32_t j, double cj)
{
  CHK(chk_range(t, "putcj", "variable", j, j + 1, NVAR(t)));
  AT(t->v.c, double, j) = cj;
  return RES_OK;
}

int32_t MSK_XX_putclist(task *t, int32_t num, const int32_t *subj, const double *val)
{
  CHK(chk_list(t, "putclist", "variable", num, subj, NVAR(t)));
  for (int32_t k = 0; k < num; k++) AT(t->v.c, double, subj[k]) = val[k];
  return RES_OK;
}

int32_t MSK_XX_getc(task *t, double *c)
{
  if (c) memcpy(c, t->v.c.p, NVAR(t) * sizeof(double));
  return RES_OK;
}

int32_t MSK_XX_getclist(task *t, int32_t num, const int32_t *subj, double *c)
{
  CHK(chk_list(t, "getclist", "variable", num, subj, NVAR(t)));
  for (int32_t k = 0; k < num; k++) c[k] = AT(t->v.c, double, subj[k]);
  return RES_OK;
}

int32_t MSK_XX_getcj(task *t, int32_t j, double *cj)
{
  CHK(chk_range(t, "getcj", "variable", j, j + 1, NVAR(t)));
  *cj = AT(t->v.c, double, j);
  return RES_OK;
}

int32_t MSK_XX_putcfix(task *t, double cfix) { t->s.cfix = cfix; return RES_OK; }
int32_t MSK_XX_getcfix(task *t, double *cfix) { *cfix = t->s.cfix; return RES_OK; }
int32_t MSK_XX_putobjsense(task *t, int32_t sense) { t->s.sense = sense; return RES_OK; }
int32_t MSK_XX_getobjsense(task *t, int32_t *sense) { *sense = t->s.sense; return RES_OK; }

int32_t MSK_XX_putobjname(task *t, const char *name)
{
  vec_resize(&t->v.objname, strlen(name));
  memcpy(t->v.objname.p, name, strlen(name));
  return RES_OK;
}

int32_t MSK_XX_getobjnamelen(task *t, int32_t *len) { *len = t->v.objname.n; return RES_OK; }

/* The matrix A */

/* Position of entry (i, j) in A, or where it would go. */
static int64_t apos(task *t, int32_t i, int32_t j)
{
  int64_t lo = 0, hi = t->v.a.n;
  while (lo < hi) {
    int64_t m = (lo + hi) / 2;
    aent *e = &AT(t->v.a, aent, m);
    if (e->i < i || (e->i == i && e->j < j)) lo = m + 1; else hi = m;
  }
  return lo;
}

static int chk_ij(task *t, const char *fn, int32_t i, int32_t j)
{
  return chk_range(t, fn, "constraint", i, i + 1, NCON(t)) || chk_range(t, fn, "variable", j, j + 1, NVAR(t));
}

int32_t MSK_XX_putaij(task *t, int32_t i, int32_t j, double aij)
{
  CHK(chk_ij(t, "putaij", i, j));
  int64_t k = apos(t, i, j), n = t->v.a.n;
  int found = k < n && AT(t->v.a, aent, k).i == i && AT(t->v.a, aent, k).j == j;
  int keep = fabs(aij) > t->s.tolzero;
  if (found && !keep) {
    memmove(&AT(t->v.a, aent, k), &AT(t->v.a, aent, k + 1), (n - k - 1) * sizeof(aent));
    vec_resize(&t->v.a, n - 1);
  } else if (!found && keep) {
    vec_resize(&t->v.a, n + 1);
    memmove(&AT(t->v.a, aent, k + 1), &AT(t->v.a, aent, k), (n - k) * sizeof(aent));
  }
  if (keep) AT(t->v.a, aent, k) = (aent){ i, j, aij };
  return RES_OK;
}

int32_t MSK_XX_getaij(task *t, int32_t i, int32_t j, double *aij)
{
  CHK(chk_ij(t, "getaij", i, j));
  int64_t k = apos(t, i, j);
  *aij = k < t->v.a.n && AT(t->v.a, aent, k).i == i && AT(t->v.a, aent, k).j == j ? AT(t->v.a, aent, k).v : 0;
  return RES_OK;
}

int32_t MSK_XX_putatruncatetol(task *t, double tolzero) { t->s.tolzero = tolzero; return RES_OK; }
int32_t MSK_XX_getatruncatetol(task *t, double *tolzero) { *tolzero = t->s.tolzero; return RES_OK; }
int32_t MSK_XX_getnumanz64(task *t, int64_t *n) { *n = t->v.a.n; return RES_OK; }

int32_t MSK_XX_getapiecenumnz(task *t, int32_t firsti, int32_t lasti, int32_t firstj, int32_t lastj, int32_t *numnz)
{
  CHK(chk_range(t, "getapiecenumnz", "constraint", firsti, lasti, NCON(t)));
  CHK(chk_range(t, "getapiecenumnz", "variable", firstj, lastj, NVAR(t)));
  *numnz = 0;
  for (int64_t k = 0; k < t->v.a.n; k++) {
    aent e = AT(t->v.a, aent, k);
    *numnz += e.i >= firsti && e.i < lasti && e.j >= firstj && e.j < lastj;
  }
  return RES_OK;
}

/* Gathers the rows (or columns, bycol) first..last-1 of A in order, each sorted by the other index,
   into whichever of ptrb/ptre (per row or column), sub (the other index), subi, subj and val is
   given, writing at most cap entries; returns how many there are. */
static int64_t gather(task *t, int bycol, int32_t first, int32_t last, int64_t cap,
                      int64_t *ptrb, int64_t *ptre, int32_t *sub, int32_t *subi, int32_t *subj, double *val)
{
  int64_t n = 0;
  for (int32_t r = first; r < last; r++) {
    if (ptrb) ptrb[r - first] = n;
    for (int64_t k = bycol ? 0 : apos(t, r, 0); k < t->v.a.n; k++) {
      aent e = AT(t->v.a, aent, k);
      if (!bycol && e.i != r) break;
      if (bycol && e.j != r) continue;
      if (n < cap) {
        if (sub) sub[n] = bycol ? e.i : e.j;
        if (subi) subi[n] = e.i;
        if (subj) subj[n] = e.j;
        if (val) val[n] = e.v;
      }
      n++;
    }
    if (ptre) ptre[r - first] = n;
  }
  return n;
}

/* The slice getters and getatrip fail when there are more entries than maxnumnz. */
static int32_t slice(task *t, const char *fn, int bycol, int32_t first, int32_t last, int64_t maxnumnz,
                     int64_t *ptrb, int64_t *ptre, int32_t *sub, int32_t *subi, int32_t *subj, double *val)
{
  CHK(chk_range(t, fn, bycol ? "variable" : "constraint", first, last, bycol ? NVAR(t) : NCON(t)));
  int64_t n = gather(t, bycol, first, last, maxnumnz, ptrb, ptre, sub, subi, subj, val);
  if (n > maxnumnz)
    return task_fail(t, RES_ERR_TOO_SMALL_MAXNUMANZ, "%s: maxnumnz %lld is below the %lld entries.", fn, (long long)maxnumnz, (long long)n);
  return RES_OK;
}

int32_t MSK_XX_getarowslicenumnz64(task *t, int32_t first, int32_t last, int64_t *numnz)
{
  CHK(chk_range(t, "getarowslicenumnz64", "constraint", first, last, NCON(t)));
  *numnz = gather(t, 0, first, last, 0, NULL, NULL, NULL, NULL, NULL, NULL);
  return RES_OK;
}

int32_t MSK_XX_getacolslicenumnz64(task *t, int32_t first, int32_t last, int64_t *numnz)
{
  CHK(chk_range(t, "getacolslicenumnz64", "variable", first, last, NVAR(t)));
  *numnz = gather(t, 1, first, last, 0, NULL, NULL, NULL, NULL, NULL, NULL);
  return RES_OK;
}

int32_t MSK_XX_getarownumnz(task *t, int32_t i, int32_t *nzi)
{
  CHK(chk_range(t, "getarownumnz", "constraint", i, i + 1, NCON(t)));
  *nzi = gather(t, 0, i, i + 1, 0, NULL, NULL, NULL, NULL, NULL, NULL);
  return RES_OK;
}

int32_t MSK_XX_getacolnumnz(task *t, int32_t j, int32_t *nzj)
{
  CHK(chk_range(t, "getacolnumnz", "variable", j, j + 1, NVAR(t)));
  *nzj = gather(t, 1, j, j + 1, 0, NULL, NULL, NULL, NULL, NULL, NULL);
  return RES_OK;
}

int32_t MSK_XX_getarow(task *t, int32_t i, int32_t *nzi, int32_t *subi, double *vali)
{
  CHK(chk_range(t, "getarow", "constraint", i, i + 1, NCON(t)));
  *nzi = gather(t, 0, i, i + 1, INT64_MAX, NULL, NULL, subi, NULL, NULL, vali);
  return RES_OK;
}

int32_t MSK_XX_getacol(task *t, int32_t j, int32_t *nzj, int32_t *subj, double *valj)
{
  CHK(chk_range(t, "getacol", "variable", j, j + 1, NVAR(t)));
  *nzj = gather(t, 1, j, j + 1, INT64_MAX, NULL, NULL, subj, NULL, NULL, valj);
  return RES_OK;
}

int32_t MSK_XX_getarowslice64(task *t, int32_t first, int32_t last, int64_t maxnumnz, int64_t *ptrb, int64_t *ptre, int32_t *sub, double *val)
{ return slice(t, "getarowslice64", 0, first, last, maxnumnz, ptrb, ptre, sub, NULL, NULL, val); }

int32_t MSK_XX_getacolslice64(task *t, int32_t first, int32_t last, int64_t maxnumnz, int64_t *ptrb, int64_t *ptre, int32_t *sub, double *val)
{ return slice(t, "getacolslice64", 1, first, last, maxnumnz, ptrb, ptre, sub, NULL, NULL, val); }

int32_t MSK_XX_getarowslicetrip(task *t, int32_t first, int32_t last, int64_t maxnumnz, int32_t *subi, int32_t *subj, double *val)
{ return slice(t, "getarowslicetrip", 0, first, last, maxnumnz, NULL, NULL, NULL, subi, subj, val); }

int32_t MSK_XX_getacolslicetrip(task *t, int32_t first, int32_t last, int64_t maxnumnz, int32_t *subi, int32_t *subj, double *val)
{ return slice(t, "getacolslicetrip", 1, first, last, maxnumnz, NULL, NULL, NULL, subi, subj, val); }

int32_t MSK_XX_getatrip(task *t, int64_t maxnumnz, int32_t *subi, int32_t *subj, double *val)
{ return slice(t, "getatrip", 0, 0, NCON(t), maxnumnz, NULL, NULL, NULL, subi, subj, val); }

/* Constraint names; NULL clears a name. */

int32_t MSK_XX_putconname(task *t, int32_t i, const char *name)
{
  CHK(chk_range(t, "putconname", "constraint", i, i + 1, NCON(t)));
  free(AT(t->v.conname, char *, i));
  AT(t->v.conname, char *, i) = name ? strdup(name) : NULL;
  return RES_OK;
}

int32_t MSK_XX_getconnamelen(task *t, int32_t i, int32_t *len)
{
  CHK(chk_range(t, "getconnamelen", "constraint", i, i + 1, NCON(t)));
  const char *s = AT(t->v.conname, char *, i);
  *len = s ? strlen(s) : 0;
  return RES_OK;
}

int32_t MSK_XX_getconname(task *t, int32_t i, int32_t size, char *name)
{
  CHK(chk_range(t, "getconname", "constraint", i, i + 1, NCON(t)));
  const char *s = AT(t->v.conname, char *, i);
  snprintf(name, size, "%s", s ? s : "");
  return RES_OK;
}

int32_t MSK_XX_getconnameindex(task *t, const char *name, int32_t *asgn, int32_t *index)
{
  *asgn = 0;
  *index = 0;
  for (int64_t i = 0; i < NCON(t) && !*asgn; i++) {
    const char *s = AT(t->v.conname, char *, i);
    if (s && !strcmp(s, name)) { *asgn = 1; *index = i; }
  }
  return RES_OK;
}
