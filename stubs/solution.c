/* Solutions of a task, for the stand-in (see env.c): the status keys and values that put* stores,
   read back by get*, and what is computed from them and the problem data.

   A solution (itr, bas, itg) is defined by the first put into it, here or a barX/barS put
   (s.soldef): every item starts at zero. Its problem and solution statuses are unknown, since only
   the optimiser sets them and it is not rebuilt. Reading a solution that was never put fails with
   err_undef_solution. A NULL output array is not written; a NULL array given to putsolution leaves
   that item as it was.

   The computed values, with x = xx, X_j = barX_j, S_j = barS_j, <M, X> = sum_kl M_kl X_kl (the
   packed lower triangles counted twice off the diagonal), and a bound violation bviol(bk, l, u, v)
   = the largest of 0, l - v (bk lo, fx, ra) and v - u (bk up, fx, ra):
   - primal objective = cfix + c'x + 1/2 x'Q^o x + sum_j <barC_j, X_j>.
   - norms nrmxc, nrmxx, nrmbarx: the largest magnitude in xc, in xx and in all X_j.
   - reduced cost d_j = c_j - sum_i a_ij y_i.
   - activity of constraint i: r_i = a_i'x + 1/2 x'Q^i x + sum_j <barA_ij, X_j>;
     pviolcon_i = max(bviol(bkc_i, blc_i, buc_i, xc_i), |xc_i - r_i|).
   - pviolvar_j = bviol(bkx_j, blx_j, bux_j, x_j).
   - pviolbarvar_j = max(0, -lambda_min(X_j)) (eigenvalues by cyclic Jacobi rotations).
   - a domain violation dviol(D, v) of a vector v: r: 0; rzero: max |v_i|; rplus: max(0, -v_i);
     rminus: max(0, v_i); quadratic: max(0, |v_2:| - v_1); rotated quadratic: the largest of 0,
     |v_3:|^2 - 2 v_1 v_2, -v_1, -v_2; primal exponential (v_1 >= v_2 exp(v_3/v_2), v_1, v_2 >= 0):
     the largest of 0, -v_1, -v_2 and v_2 exp(v_3/v_2) - v_1 (v_3 when v_2 = 0); dual exponential
     (v_1 >= -v_3 exp(v_2/v_3 - 1), v_1 >= 0 >= v_3): the largest of 0, -v_1, v_3 and
     -v_3 exp(v_2/v_3 - 1) - v_1 (-v_2 when v_3 = 0); primal power with weights b = alpha/sum alpha
     on the first nleft entries: the largest of 0, -v_i (i < nleft) and |v_nleft:| - prod v_i^b_i;
     dual power: the same with prod (v_i/b_i)^b_i; primal and dual geometric mean of dimension n:
     primal and dual power with nleft = n - 1 and equal weights.
   - pviolcones_k = dviol of x on the cone's members; quad, rquad, pexp, dexp and zero are the
     domains above, ppow and dpow the power domains with alpha = (par, 1 - par) and nleft = 2.
   - AFE values f = F x + g + barF X; for an ACC with domain D, rows r: pviolacc = dviol(D, f_r - b_r).
   - pvioldjc = the smallest over the DJC's terms of the largest dviol over the term's domains,
     each taking its rows as an ACC does; 0 for a DJC without terms.
   - dual objective = cfix + sum_i (blc_i slc_i - buc_i suc_i) + sum_j (blx_j slx_j - bux_j sux_j)
     - sum_r doty_r (g_r - b_r) over ACC rows, each bound term taken only where its bound is finite
     (lo: lower, up: upper, fx and ra: both).
   - dual violation of a multiplier s on bound b: max(0, -s), or |s| where b is infinite (bk fr, or
     the missing side of lo and up).
     dviolcon = the largest over constraints of |y_i - slc_i + suc_i| and the violations of slc_i
     and suc_i; dviolvar = the largest over variables of |d_j - (F'doty)_j - slx_j + sux_j - snx_j|
     and the violations of slx_j and sux_j.
   - dviolbarvar = max(0, -lambda_min(S_j)); dviolcone = dviol of snx on each cone's members in
     the dual cone; dviolacc = dviol of doty on each ACC's rows in the dual domain. The duals:
     r and rzero of each other, pexp and dexp, ppow and dpow, primal and dual geometric mean of
     each other; the other domains are their own.
   - pviolitg is 0: variables are never integer here. Quadratic terms enter the primal values only.
   - A solution info item is the largest of its violations, 0 with none to measure.
   - getprobtype: mixed with quadratic terms and conic items (cones, ACCs, barvars) both, else conic
     with conic items, qcqo with Q^i terms, qo with Q^o terms, lo without any of these. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "task.h"

#define NCON(t) ((t)->v.conbk.n)
#define NVAR(t) ((t)->v.varbk.n)
#define D(v, k) AT(v, double, k)

enum { NUM_SOL = 3 };
/* prosta and solsta unknown, problemtype and conetype (as in src/Constants.cs). */
enum { PROSTA_UNKNOWN = 0, SOLSTA_UNKNOWN = 0 };
enum { PT_LO, PT_QO, PT_QCQO, PT_CONIC, PT_MIXED };
enum { CT_QUAD, CT_RQUAD, CT_PEXP, CT_DEXP, CT_PPOW, CT_DPOW, CT_ZERO };
static const char *const solname[NUM_SOL] = { "itr", "bas", "itg" };

typedef struct sol sol;

void sol_init(task *t)
{
  for (int s = 0; s < NUM_SOL; s++) {
    sol *p = &t->v.sol[s];
    p->skc = p->skx = p->skn = VEC(int32_t);
    p->xc = p->xx = p->y = p->slc = p->suc = p->slx = p->sux = p->snx = p->doty = VEC(double);
  }
}

/* The solution whichsol sized to the task's counts. One never put is defined when def is set, and
   is an error otherwise (chk_sol); NULL after an error, with the answer in t->ans. */
static sol *sol_of(task *t, const char *fn, int32_t whichsol, int def)
{
  if (chk_sol(t, fn, whichsol, def)) return NULL;
  sol *p = &t->v.sol[whichsol];
  vec *const con[] = { &p->skc, &p->xc, &p->y, &p->slc, &p->suc };
  vec *const var[] = { &p->skx, &p->xx, &p->slx, &p->sux, &p->snx };
  for (int k = 0; k < 5; k++) { vec_resize(con[k], NCON(t)); vec_resize(var[k], NVAR(t)); }
  vec_resize(&p->skn, t->v.cone.n);
  vec_resize(&p->doty, t->v.accafe.n);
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
  const vec *const item[] = { &p->skc, &p->skx, &p->skn, &p->xc, &p->xx, &p->y, &p->slc, &p->suc, &p->slx, &p->sux, &p->snx };
  void *dst[] = { skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx };
  *prosta = PROSTA_UNKNOWN;
  *solsta = SOLSTA_UNKNOWN;
  for (int k = 0; k < 11; k++) get(item[k], 0, item[k]->n, dst[k]);
  return RES_OK;
}

int32_t MSK_XX_getprosta(task *t, int32_t whichsol, int32_t *prosta)
{
  SOL(p, "getprosta", 0);
  (void)p;
  *prosta = PROSTA_UNKNOWN;
  return RES_OK;
}

int32_t MSK_XX_getsolsta(task *t, int32_t whichsol, int32_t *solsta)
{
  SOL(p, "getsolsta", 0);
  (void)p;
  *solsta = SOLSTA_UNKNOWN;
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

static int lofinite(int32_t bk) { return bk == BK_LO || bk == BK_FX || bk == BK_RA; }
static int upfinite(int32_t bk) { return bk == BK_UP || bk == BK_FX || bk == BK_RA; }
/* The dual violation of multiplier s on a bound that is finite or not. */
static double sviol(int finite, double s) { return finite ? fmax(0, -s) : fabs(s); }

static double norm2(int64_t n, const double *v)
{
  double r = 0;
  for (int64_t k = 0; k < n; k++) r += v[k] * v[k];
  return sqrt(r);
}

static double maxabs(int64_t n, const double *v)
{
  double r = 0;
  for (int64_t k = 0; k < n; k++) r = fmax(r, fabs(v[k]));
  return r;
}

/* dviol of v (n entries) in a domain of type ty; power domains weigh the first nleft entries by
   alpha. */
static double dviol(int32_t ty, int64_t n, int64_t nleft, const double *alpha, const double *v)
{
  double r = 0, sum = 0, prod = 1;
  switch (ty) {
  case DOM_RZERO: return maxabs(n, v);
  case DOM_RPLUS: for (int64_t k = 0; k < n; k++) r = fmax(r, -v[k]); return r;
  case DOM_RMINUS: for (int64_t k = 0; k < n; k++) r = fmax(r, v[k]); return r;
  case DOM_QUAD: return n ? fmax(0, norm2(n - 1, v + 1) - v[0]) : 0;
  case DOM_RQUAD:
    if (n < 2) return n ? fmax(0, -v[0]) : 0;
    sum = norm2(n - 2, v + 2);
    return fmax(fmax(0, sum * sum - 2 * v[0] * v[1]), fmax(-v[0], -v[1]));
  case DOM_PEXP:
    if (n != 3) return 0;
    r = fmax(0, fmax(-v[0], -v[1]));
    return fmax(r, v[1] > 0 ? v[1] * exp(v[2] / v[1]) - v[0] : v[2]);
  case DOM_DEXP:
    if (n != 3) return 0;
    r = fmax(0, fmax(-v[0], v[2]));
    return fmax(r, v[2] < 0 ? -v[2] * exp(v[1] / v[2] - 1) - v[0] : -v[1]);
  case DOM_PGEO: case DOM_DGEO: case DOM_PPOW: case DOM_DPOW:
    if (ty == DOM_PGEO || ty == DOM_DGEO) nleft = n - 1;
    for (int64_t k = 0; k < nleft; k++) sum += alpha ? alpha[k] : 1;
    for (int64_t k = 0; k < nleft; k++) {
      double b = (alpha ? alpha[k] : 1) / sum;
      r = fmax(r, -v[k]);
      prod *= pow(fmax(v[k], 0) / (ty == DOM_DPOW || ty == DOM_DGEO ? b : 1), b);
    }
    return fmax(r, norm2(n - nleft, v + nleft) - prod);
  default: return 0;
  }
}

static int32_t dualdom(int32_t ty)
{
  static const int32_t dual[] = { [DOM_R] = DOM_RZERO, [DOM_RZERO] = DOM_R, [DOM_RPLUS] = DOM_RPLUS,
    [DOM_RMINUS] = DOM_RMINUS, [DOM_QUAD] = DOM_QUAD, [DOM_RQUAD] = DOM_RQUAD, [DOM_PEXP] = DOM_DEXP,
    [DOM_DEXP] = DOM_PEXP, [DOM_PPOW] = DOM_DPOW, [DOM_DPOW] = DOM_PPOW, [DOM_PGEO] = DOM_DGEO, [DOM_DGEO] = DOM_PGEO };
  return dual[ty];
}

/* dviol of the cone's members of v (x or snx), in the cone or, with dual set, in its dual. */
static double coneviol(task *t, int64_t k, const double *v, int dual)
{
  static const int32_t type[] = { [CT_QUAD] = DOM_QUAD, [CT_RQUAD] = DOM_RQUAD, [CT_PEXP] = DOM_PEXP,
    [CT_DEXP] = DOM_DEXP, [CT_PPOW] = DOM_PPOW, [CT_DPOW] = DOM_DPOW, [CT_ZERO] = DOM_RZERO };
  cone c = AT(t->v.cone, cone, k);
  double alpha[2] = { c.par, 1 - c.par }, *m = malloc((c.n + 1) * sizeof(double));
  for (int64_t i = 0; i < c.n; i++) m[i] = v[AT(t->v.conesub, int32_t, c.ptr + i)];
  int32_t ty = dual ? dualdom(type[c.ct]) : type[c.ct];
  double r = dviol(ty, c.n, 2, alpha, m);
  free(m);
  return r;
}

/* dviol of v (as many entries as domain d has) in domain d, or in its dual. */
static double domviol(task *t, int64_t d, const double *v, int dual)
{
  dom D = AT(t->v.dom, dom, d);
  return dviol(dual ? dualdom(D.type) : D.type, D.n, D.nleft, D.nleft ? &D(t->v.domalpha, D.ptr) : NULL, v);
}

/* Smallest eigenvalue of the symmetric d x d matrix whose lower triangle is packed column by
   column in x (cyclic Jacobi rotations); 0 when d is 0. */
static double eigmin(int64_t d, const double *x)
{
  if (!d) return 0;
  double *a = malloc(d * d * sizeof(double)), r;
#define A(i, j) a[(i) * d + (j)]
  for (int64_t j = 0, k = 0; j < d; j++)
    for (int64_t i = j; i < d; i++, k++) A(i, j) = A(j, i) = x[k];
  for (int sweep = 0; sweep < 50; sweep++) {
    double off = 0, all = 0;
    for (int64_t i = 0; i < d; i++)
      for (int64_t j = 0; j < d; j++) { all += A(i, j) * A(i, j); if (i != j) off += A(i, j) * A(i, j); }
    if (off <= 1e-30 * all) break;
    for (int64_t p = 0; p < d; p++)
      for (int64_t q = p + 1; q < d; q++) {
        if (A(p, q) == 0) continue;
        double th = (A(q, q) - A(p, p)) / (2 * A(p, q));
        double tn = (th >= 0 ? 1 : -1) / (fabs(th) + sqrt(th * th + 1)), c = 1 / sqrt(tn * tn + 1), s = tn * c;
        for (int64_t k = 0; k < d; k++) { double kp = A(k, p), kq = A(k, q); A(k, p) = c * kp - s * kq; A(k, q) = s * kp + c * kq; }
        for (int64_t k = 0; k < d; k++) { double pk = A(p, k), qk = A(q, k); A(p, k) = c * pk - s * qk; A(q, k) = s * pk + c * qk; }
      }
  }
  r = A(0, 0);
  for (int64_t i = 1; i < d; i++) r = fmin(r, A(i, i));
#undef A
  free(a);
  return r;
}

/* <M, X_j> for the weighted sum M of symmetric matrices that e stands for; X is barx[w] or bars[w]. */
static double bardot(task *t, const barent *e, const vec *X)
{
  int64_t d = AT(t->v.bardim, int32_t, e->j), off = barvar_off(t, e->j);
  double r = 0;
  for (int64_t k = e->ptr; k < e->ptr + e->n; k++) {
    barterm b = AT(t->v.barterm, barterm, k);
    symmat m = AT(t->v.symmat, symmat, b.mat);
    for (int64_t l = m.ptr; l < m.ptr + m.nz; l++) {
      ment x = AT(t->v.symment, ment, l);
      r += b.w * x.v * (x.i == x.j ? 1 : 2) * D(*X, off + x.j * d - x.j * (x.j - 1) / 2 + x.i - x.j);
    }
  }
  return r;
}

/* What a solution gives: constraint activities r, A'y (aty), F'doty (ftd), AFE values f
   (calloc'ed; free with calc_free). */
typedef struct calc { double *r, *aty, *ftd, *f; } calc;

static calc calc_new(task *t, int32_t w)
{
  const sol *p = &t->v.sol[w];
  const double *x = p->xx.p;
  calc c = { calloc(NCON(t) + 1, sizeof(double)), calloc(NVAR(t) + 1, sizeof(double)),
             calloc(NVAR(t) + 1, sizeof(double)), calloc(t->v.afeg.n + 1, sizeof(double)) };
  for (int64_t k = 0; k < t->v.a.n; k++) {
    aent e = AT(t->v.a, aent, k);
    c.r[e.i] += e.v * x[e.j];
    c.aty[e.j] += e.v * D(p->y, e.i);
  }
  for (int64_t k = 0; k < t->v.qcon.n; k++) {
    qent q = AT(t->v.qcon, qent, k);
    c.r[q.k] += q.v * x[q.i] * x[q.j] * (q.i == q.j ? 0.5 : 1);
  }
  for (int64_t k = 0; k < t->v.bara.n; k++) c.r[AT(t->v.bara, barent, k).i] += bardot(t, &AT(t->v.bara, barent, k), &t->v.barx[w]);
  for (int64_t i = 0; i < t->v.afeg.n; i++) c.f[i] = D(t->v.afeg, i);
  for (int64_t k = 0; k < t->v.afef.n; k++) { fent e = AT(t->v.afef, fent, k); c.f[e.i] += e.v * x[e.j]; }
  for (int64_t k = 0; k < t->v.barf.n; k++) c.f[AT(t->v.barf, barent, k).i] += bardot(t, &AT(t->v.barf, barent, k), &t->v.barx[w]);
  for (int64_t k = 0; k < t->v.afef.n; k++) {
    fent e = AT(t->v.afef, fent, k);
    for (int64_t r = 0; r < t->v.accafe.n; r++)
      if (AT(t->v.accafe, int64_t, r) == e.i) c.ftd[e.j] += e.v * D(p->doty, r);
  }
  return c;
}

static void calc_free(calc *c) { free(c->r); free(c->aty); free(c->ftd); free(c->f); }

static double primalobj(task *t, int32_t w)
{
  const sol *p = &t->v.sol[w];
  double r = t->s.cfix;
  for (int64_t j = 0; j < NVAR(t); j++) r += D(t->v.c, j) * D(p->xx, j);
  for (int64_t k = 0; k < t->v.qobj.n; k++) {
    qent q = AT(t->v.qobj, qent, k);
    r += q.v * D(p->xx, q.i) * D(p->xx, q.j) * (q.i == q.j ? 0.5 : 1);
  }
  for (int64_t k = 0; k < t->v.barc.n; k++) r += bardot(t, &AT(t->v.barc, barent, k), &t->v.barx[w]);
  return r;
}

static double conviol(task *t, const sol *p, const calc *c, int64_t i)
{
  return fmax(bviol(AT(t->v.conbk, int32_t, i), D(t->v.conbl, i), D(t->v.conbu, i), D(p->xc, i)), fabs(D(p->xc, i) - c->r[i]));
}

static double varviol(task *t, const sol *p, int64_t j)
{
  return bviol(AT(t->v.varbk, int32_t, j), D(t->v.varbl, j), D(t->v.varbu, j), D(p->xx, j));
}

static double barviol(task *t, const vec *X, int64_t j)
{
  return fmax(0, -eigmin(AT(t->v.bardim, int32_t, j), &D(*X, barvar_off(t, j))));
}

/* v_r = f(afe_r) - b_r for n rows of the afe and b lists. */
static double *rows(const calc *c, int64_t n, const int64_t *afe, const double *b)
{
  double *v = malloc((n + 1) * sizeof(double));
  for (int64_t r = 0; r < n; r++) v[r] = c->f[afe[r]] - b[r];
  return v;
}

static double accviol(task *t, const calc *c, int64_t k)
{
  acc a = AT(t->v.acc, acc, k);
  int64_t n = AT(t->v.dom, dom, a.dom).n;
  double *v = rows(c, n, &AT(t->v.accafe, int64_t, a.ptr), &D(t->v.accb, a.ptr)), r = domviol(t, a.dom, v, 0);
  free(v);
  return r;
}

static double djcviol(task *t, const calc *c, int64_t k)
{
  djc J = AT(t->v.djc, djc, k);
  double best = J.nterm ? INFINITY : 0;
  int64_t d = J.dom, row = J.afe;
  for (int64_t s = J.term; s < J.term + J.nterm; s++) {
    double worst = 0;
    for (int64_t e = d + AT(t->v.djcterm, int64_t, s); d < e; d++) {
      int64_t dd = AT(t->v.djcdom, int64_t, d), n = AT(t->v.dom, dom, dd).n;
      double *v = rows(c, n, &AT(t->v.djcafe, int64_t, row), &D(t->v.djcb, row));
      worst = fmax(worst, domviol(t, dd, v, 0));
      free(v);
      row += n;
    }
    best = fmin(best, worst);
  }
  return best;
}

int32_t MSK_XX_getprimalobj(task *t, int32_t whichsol, double *primalobj_)
{
  SOL(p, "getprimalobj", 0);
  (void)p;
  *primalobj_ = primalobj(t, whichsol);
  return RES_OK;
}

int32_t MSK_XX_getprimalsolutionnorms(task *t, int32_t whichsol, double *nrmxc, double *nrmxx, double *nrmbarx)
{
  SOL(p, "getprimalsolutionnorms", 0);
  *nrmxc = maxabs(p->xc.n, p->xc.p);
  *nrmxx = maxabs(p->xx.n, p->xx.p);
  *nrmbarx = maxabs(t->v.barx[whichsol].n, t->v.barx[whichsol].p);
  return RES_OK;
}

int32_t MSK_XX_getreducedcosts(task *t, int32_t whichsol, int32_t first, int32_t last, double *redcosts)
{
  SOL(p, "getreducedcosts", 0);
  CHK(chk_range(t, "getreducedcosts", "variable", first, last, NVAR(t)));
  (void)p;
  calc c = calc_new(t, whichsol);
  for (int32_t j = first; redcosts && j < last; j++) redcosts[j - first] = D(t->v.c, j) - c.aty[j];
  calc_free(&c);
  return RES_OK;
}

/* The getpviol* natives: check the list, then viol[k] = the violation of item sub[k]. */
#define PVIOL(name, T, what, count, expr) \
  int32_t MSK_XX_##name(task *t, int32_t whichsol, T num, const T *sub, double *viol) \
  { \
    SOL(p, #name, 0); \
    for (T k = 0; k < num; k++) CHK(chk_range(t, #name, what, sub[k], sub[k] + 1, count)); \
    calc c = calc_new(t, whichsol); \
    for (T k = 0; k < num; k++) viol[k] = (expr); \
    calc_free(&c); \
    (void)p; \
    return RES_OK; \
  }

PVIOL(getpviolcon, int32_t, "constraint", NCON(t), conviol(t, p, &c, sub[k]))
PVIOL(getpviolvar, int32_t, "variable", NVAR(t), varviol(t, p, sub[k]))
PVIOL(getpviolbarvar, int32_t, "barvar", t->v.bardim.n, barviol(t, &t->v.barx[whichsol], sub[k]))
PVIOL(getpviolcones, int32_t, "cone", t->v.cone.n, coneviol(t, sub[k], p->xx.p, 0))
PVIOL(getpviolacc, int64_t, "ACC", t->v.acc.n, accviol(t, &c, sub[k]))
PVIOL(getpvioldjc, int64_t, "DJC", t->v.djc.n, djcviol(t, &c, sub[k]))

int32_t MSK_XX_getaccdoty(task *t, int32_t whichsol, int64_t accidx, double *doty)
{
  SOL(p, "getaccdoty", 0);
  CHK(chk_range(t, "getaccdoty", "ACC", accidx, accidx + 1, t->v.acc.n));
  acc a = AT(t->v.acc, acc, accidx);
  get(&p->doty, a.ptr, a.ptr + AT(t->v.dom, dom, a.dom).n, doty);
  return RES_OK;
}

int32_t MSK_XX_getaccdotys(task *t, int32_t whichsol, double *doty)
{
  SOL(p, "getaccdotys", 0);
  get(&p->doty, 0, p->doty.n, doty);
  return RES_OK;
}

/* The solution info items, in getsolutioninfonew's order. */
enum { POBJ, PVIOLCON, PVIOLVAR, PVIOLBARVAR, PVIOLCONE, PVIOLACC, PVIOLDJC, PVIOLITG,
       DOBJ, DVIOLCON, DVIOLVAR, DVIOLBARVAR, DVIOLCONE, DVIOLACC, NUM_INFO };

static void solinfo(task *t, int32_t w, double *r)
{
  const sol *p = &t->v.sol[w];
  calc c = calc_new(t, w);
  memset(r, 0, NUM_INFO * sizeof(double));
  r[POBJ] = primalobj(t, w);
  r[DOBJ] = t->s.cfix;
  for (int64_t i = 0; i < NCON(t); i++) {
    int32_t bk = AT(t->v.conbk, int32_t, i);
    double slc = D(p->slc, i), suc = D(p->suc, i);
    r[PVIOLCON] = fmax(r[PVIOLCON], conviol(t, p, &c, i));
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
    double res = D(t->v.c, j) - c.aty[j] - c.ftd[j] - slx + sux - D(p->snx, j);
    r[DVIOLVAR] = fmax(r[DVIOLVAR], fmax(fabs(res), fmax(sviol(lofinite(bk), slx), sviol(upfinite(bk), sux))));
  }
  for (int64_t j = 0; j < t->v.bardim.n; j++) {
    r[PVIOLBARVAR] = fmax(r[PVIOLBARVAR], barviol(t, &t->v.barx[w], j));
    r[DVIOLBARVAR] = fmax(r[DVIOLBARVAR], barviol(t, &t->v.bars[w], j));
  }
  for (int64_t k = 0; k < t->v.cone.n; k++) {
    r[PVIOLCONE] = fmax(r[PVIOLCONE], coneviol(t, k, p->xx.p, 0));
    r[DVIOLCONE] = fmax(r[DVIOLCONE], coneviol(t, k, p->snx.p, 1));
  }
  for (int64_t k = 0; k < t->v.acc.n; k++) {
    acc a = AT(t->v.acc, acc, k);
    r[PVIOLACC] = fmax(r[PVIOLACC], accviol(t, &c, k));
    r[DVIOLACC] = fmax(r[DVIOLACC], domviol(t, a.dom, &D(p->doty, a.ptr), 1));
    for (int64_t i = a.ptr; i < a.ptr + AT(t->v.dom, dom, a.dom).n; i++)
      r[DOBJ] -= D(p->doty, i) * (D(t->v.afeg, AT(t->v.accafe, int64_t, i)) - D(t->v.accb, i));
  }
  for (int64_t k = 0; k < t->v.djc.n; k++) r[PVIOLDJC] = fmax(r[PVIOLDJC], djcviol(t, &c, k));
  calc_free(&c);
}

int32_t MSK_XX_getsolutioninfonew(task *t, int32_t whichsol, double *pobj, double *pviolcon, double *pviolvar, double *pviolbarvar,
                                  double *pviolcone, double *pviolacc, double *pvioldjc, double *pviolitg, double *dobj,
                                  double *dviolcon, double *dviolvar, double *dviolbarvar, double *dviolcone, double *dviolacc)
{
  SOL(p, "getsolutioninfo", 0);
  double r[NUM_INFO];
  double *out[NUM_INFO] = { pobj, pviolcon, pviolvar, pviolbarvar, pviolcone, pviolacc, pvioldjc, pviolitg,
                            dobj, dviolcon, dviolvar, dviolbarvar, dviolcone, dviolacc };
  (void)p;
  solinfo(t, whichsol, r);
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
  int quad = t->v.qobj.n || t->v.qcon.n, conic = t->v.cone.n || t->v.acc.n || t->v.bardim.n;
  *probtype = quad && conic ? PT_MIXED : conic ? PT_CONIC : t->v.qcon.n ? PT_QCQO : quad ? PT_QO : PT_LO;
  return RES_OK;
}

/* A report of the solution's statuses, objectives and largest violations. */
int32_t MSK_XX_analyzesolution(task *t, int32_t whichstream, int32_t whichsol)
{
  CHK(chk_stream(t, "analyzesolution", whichstream));
  SOL(p, "analyzesolution", 0);
  static const char *const name[NUM_INFO] = {
    "primal objective", "constraint violation", "variable violation", "barvar violation", "cone violation",
    "ACC violation", "DJC violation", "integer violation", "dual objective", "dual constraint violation",
    "dual variable violation", "dual barvar violation", "dual cone violation", "dual ACC violation" };
  double r[NUM_INFO];
  (void)p;
  solinfo(t, whichsol, r);
  task_msg(t, whichstream, "Solution %s: problem status unknown, solution status unknown\n", solname[whichsol]);
  for (int k = 0; k < NUM_INFO; k++) task_msg(t, whichstream, "  %-26s %.6g\n", name[k], r[k]);
  return RES_OK;
}
