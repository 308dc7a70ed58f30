/* Quadratic, conic, affine and semidefinite problem data of a task, for the stand-in (see env.c):
   quadratic terms, old-style cones, domains, AFEs (F, g, barF), ACCs, DJCs, barvars, symmetric
   matrices, barC, barA and the barvar parts of solutions. The layout is described in task.h.
   Choices: putqobj and putqconk replace Q^o and Q^k, putqcon replaces every Q^k, and a repeated
   (i, j) keeps the last value; an entry above the diagonal is an error. putcone, putdjc and the bar
   puts replace the item; putbararowlist replaces whole rows of barA, and putbarcblocktriplet makes
   barC_j of each j it names the matrix of that j's triplets. A block triplet lists (k, l) of the
   lower triangle of sum w * matrix, equal positions merged. An ACC reads F x + g - b in its
   domain, so getaccgvector gives g - b. A new AFE has g = 0 and no F or barF entries; ACC and DJC
   b may be NULL for zeros. Every check comes before any change, so a failed call changes nothing. */
#include <stdlib.h>
#include <string.h>
#include "task.h"

#define NCON(t) ((t)->v.conbk.n)
#define NVAR(t) ((t)->v.varbk.n)
#define NAFE(t) ((t)->v.afeg.n)
#define NBAR(t) ((t)->v.bardim.n)
#define EL(v, k) ((char *)(v)->p + (k) * (v)->size)
#define FAIL(...) return task_fail(t, RES_ERR_IN_ARGUMENT, __VA_ARGS__)

typedef int (*cmp_fn)(const void *, const void *);
/* One expanded block triplet: item i, barvar j, position (k, l), k >= l. */
typedef struct trip { int64_t i; int32_t j, k, l; double v; } trip;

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

/* ---- shared helpers ---- */

/* Appends n elements copied from src (zeros when src is NULL); returns the index of the first. */
static int64_t push(vec *v, const void *src, int64_t n)
{
  int64_t k = v->n;
  vec_resize(v, k + n);
  if (src && n) memcpy(EL(v, k), src, n * v->size);
  return k;
}

/* Removes elements [a, b) of v. */
static void cut(vec *v, int64_t a, int64_t b)
{
  if (b == a) return;
  memmove(EL(v, a), EL(v, b), (v->n - b) * v->size);
  vec_resize(v, v->n - (b - a));
}

/* The first position of the sorted vec v whose element is not below key. */
static int64_t lower(const vec *v, const void *key, cmp_fn cmp)
{
  int64_t lo = 0, hi = v->n;
  while (lo < hi) {
    int64_t m = (lo + hi) / 2;
    if (cmp(EL(v, m), key) < 0) lo = m + 1; else hi = m;
  }
  return lo;
}

/* Puts e into the sorted vec v, replacing the element with an equal key. */
static void sorted_put(vec *v, const void *e, cmp_fn cmp)
{
  int64_t k = lower(v, e, cmp);
  if (k == v->n || cmp(EL(v, k), e)) {
    vec_resize(v, v->n + 1);
    memmove(EL(v, k + 1), EL(v, k), (v->n - 1 - k) * v->size);
  }
  memcpy(EL(v, k), e, v->size);
}

#define CMP(a, b) ((a) < (b) ? -1 : (a) > (b))
static int cmp_q(const void *a, const void *b)
{
  const qent *x = a, *y = b;
  return x->k != y->k ? CMP(x->k, y->k) : x->i != y->i ? CMP(x->i, y->i) : CMP(x->j, y->j);
}
static int cmp_f(const void *a, const void *b)
{
  const fent *x = a, *y = b;
  return x->i != y->i ? CMP(x->i, y->i) : CMP(x->j, y->j);
}
static int cmp_bar(const void *a, const void *b)
{
  const barent *x = a, *y = b;
  return x->i != y->i ? CMP(x->i, y->i) : CMP(x->j, y->j);
}
static int cmp_trip(const void *a, const void *b)
{
  const trip *x = a, *y = b;
  return x->i != y->i ? CMP(x->i, y->i) : x->j != y->j ? CMP(x->j, y->j)
       : x->k != y->k ? CMP(x->k, y->k) : CMP(x->l, y->l);
}

/* The range [*a, *b) of the elements of sorted v whose leading 64-bit or 32-bit key is i (fent and
   barent lead with int64_t i, qent with int32_t k). */
static void row(const vec *v, cmp_fn cmp, int64_t i, int64_t *a, int64_t *b)
{
  union { qent q; fent f; barent e; } lo = { 0 }, hi = { 0 };
  if (cmp == cmp_q) { lo.q = (qent){ (int32_t)i, INT32_MIN, INT32_MIN }; hi.q = (qent){ (int32_t)i + 1, INT32_MIN, INT32_MIN }; }
  else if (cmp == cmp_f) { lo.f = (fent){ i, INT32_MIN }; hi.f = (fent){ i + 1, INT32_MIN }; }
  else { lo.e = (barent){ i, INT32_MIN }; hi.e = (barent){ i + 1, INT32_MIN }; }
  *a = lower(v, &lo, cmp);
  *b = lower(v, &hi, cmp);
}

/* Fails unless cap (the caller's capacity) holds n items. */
static int chk_cap(task *t, const char *fn, int64_t cap, int64_t n)
{
  if (cap >= n) return 0;
  task_fail(t, RES_ERR_IN_ARGUMENT, "%s: room for %lld items, %lld needed.", fn, (long long)cap, (long long)n);
  return 1;
}

/* chk_list for 64-bit indexes. */
static int chk_list64(task *t, const char *fn, const char *what, int64_t num, const int64_t *sub, int64_t n)
{
  for (int64_t k = 0; k < num; k++)
    if (chk_range(t, fn, what, sub[k], sub[k] + 1, n)) return 1;
  return 0;
}

/* Names: one string per item in names (so names->n is the item count); NULL clears a name. */
static int32_t name_put(task *t, const char *fn, const char *what, vec *names, int64_t i, const char *name)
{
  CHK(chk_range(t, fn, what, i, i + 1, names->n));
  free(AT(*names, char *, i));
  AT(*names, char *, i) = name ? strdup(name) : NULL;
  return RES_OK;
}

static int32_t name_get(task *t, const char *fn, const char *what, vec *names, int64_t i, int32_t *len, int32_t size, char *name)
{
  CHK(chk_range(t, fn, what, i, i + 1, names->n));
  const char *s = AT(*names, char *, i) ? AT(*names, char *, i) : "";
  if (len) *len = strlen(s);
  if (name && size > 0) snprintf(name, size, "%s", s);
  return RES_OK;
}

static int32_t name_index(const vec *names, const char *name, int32_t *asgn, int32_t *index)
{
  *asgn = 0;
  *index = -1;
  for (int64_t i = 0; i < names->n && !*asgn; i++)
    if (AT(*names, char *, i) && !strcmp(AT(*names, char *, i), name)) { *asgn = 1; *index = i; }
  return RES_OK;
}

/* ---- quadratic terms ---- */

/* Checks the num entries (subi, subj) of a symmetric matrix of dimension n: both indexes (named
   what) in range, and in the lower triangle. */
static int chk_lower(task *t, const char *fn, const char *what, int64_t num, const int32_t *subi, const int32_t *subj, int64_t n)
{
  if (chk_list(t, fn, what, num, subi, n) || chk_list(t, fn, what, num, subj, n)) return 1;
  for (int64_t e = 0; e < num; e++)
    if (subi[e] < subj[e]) {
      task_fail(t, RES_ERR_IN_ARGUMENT, "%s: entry (%d,%d) lies above the diagonal.", fn, subi[e], subj[e]);
      return 1;
    }
  return 0;
}

/* Checks a list of Q entries: k (when subk is set) a constraint, (i, j) variables, i >= j. */
static int chk_q(task *t, const char *fn, int32_t num, const int32_t *subk, const int32_t *subi, const int32_t *subj)
{
  return (subk && chk_list(t, fn, "constraint", num, subk, NCON(t))) || chk_lower(t, fn, "variable", num, subi, subj, NVAR(t));
}

static void q_put(vec *q, int32_t num, const int32_t *subk, int32_t k, const int32_t *subi, const int32_t *subj, const double *val)
{
  for (int32_t e = 0; e < num; e++) sorted_put(q, &(qent){ subk ? subk[e] : k, subi[e], subj[e], val[e] }, cmp_q);
}

static int32_t q_get(task *t, const char *fn, vec *q, int32_t k, int64_t cap, int64_t *num, int32_t *subi, int32_t *subj, double *val)
{
  int64_t a, b;
  row(q, cmp_q, k, &a, &b);
  CHK(chk_cap(t, fn, cap, b - a));
  for (int64_t e = a; e < b; e++) {
    const qent *x = &AT(*q, qent, e);
    subi[e - a] = x->i; subj[e - a] = x->j; val[e - a] = x->v;
  }
  *num = b - a;
  return RES_OK;
}

int32_t MSK_XX_putqobj(task *t, int32_t num, const int32_t *subi, const int32_t *subj, const double *val)
{
  CHK(chk_q(t, "putqobj", num, NULL, subi, subj));
  vec_resize(&t->v.qobj, 0);
  q_put(&t->v.qobj, num, NULL, -1, subi, subj, val);
  return RES_OK;
}

int32_t MSK_XX_putqobjij(task *t, int32_t i, int32_t j, double v)
{
  CHK(chk_q(t, "putqobjij", 1, NULL, &i, &j));
  q_put(&t->v.qobj, 1, NULL, -1, &i, &j, &v);
  return RES_OK;
}

int32_t MSK_XX_getnumqobjnz64(task *t, int64_t *num) { *num = t->v.qobj.n; return RES_OK; }

int32_t MSK_XX_getqobj64(task *t, int64_t cap, int64_t *num, int32_t *subi, int32_t *subj, double *val)
{
  return q_get(t, "getqobj64", &t->v.qobj, -1, cap, num, subi, subj, val);
}

int32_t MSK_XX_getqobjij(task *t, int32_t i, int32_t j, double *v)
{
  CHK(chk_range(t, "getqobjij", "variable", i, i + 1, NVAR(t)));
  CHK(chk_range(t, "getqobjij", "variable", j, j + 1, NVAR(t)));
  qent key = { -1, i > j ? i : j, i > j ? j : i };
  int64_t e = lower(&t->v.qobj, &key, cmp_q);
  *v = e < t->v.qobj.n && !cmp_q(&AT(t->v.qobj, qent, e), &key) ? AT(t->v.qobj, qent, e).v : 0;
  return RES_OK;
}

int32_t MSK_XX_putqconk(task *t, int32_t k, int32_t num, const int32_t *subi, const int32_t *subj, const double *val)
{
  int64_t a, b;
  CHK(chk_range(t, "putqconk", "constraint", k, k + 1, NCON(t)));
  CHK(chk_q(t, "putqconk", num, NULL, subi, subj));
  row(&t->v.qcon, cmp_q, k, &a, &b);
  cut(&t->v.qcon, a, b);
  q_put(&t->v.qcon, num, NULL, k, subi, subj, val);
  return RES_OK;
}

int32_t MSK_XX_putqcon(task *t, int32_t num, const int32_t *subk, const int32_t *subi, const int32_t *subj, const double *val)
{
  CHK(chk_q(t, "putqcon", num, subk, subi, subj));
  vec_resize(&t->v.qcon, 0);
  q_put(&t->v.qcon, num, subk, 0, subi, subj, val);
  return RES_OK;
}

int32_t MSK_XX_getnumqconknz64(task *t, int32_t k, int64_t *num)
{
  int64_t a, b;
  CHK(chk_range(t, "getnumqconknz64", "constraint", k, k + 1, NCON(t)));
  row(&t->v.qcon, cmp_q, k, &a, &b);
  *num = b - a;
  return RES_OK;
}

int32_t MSK_XX_getqconk64(task *t, int32_t k, int64_t cap, int64_t *num, int32_t *subi, int32_t *subj, double *val)
{
  CHK(chk_range(t, "getqconk64", "constraint", k, k + 1, NCON(t)));
  return q_get(t, "getqconk64", &t->v.qcon, k, cap, num, subi, subj, val);
}

/* ---- old-style cones ---- */

/* Sets cone k (k = number of cones appends one) to type ct with the members sub, or with
   first, first+1, ... when sub is NULL. */
static int32_t cone_set(task *t, const char *fn, int64_t k, int32_t ct, double par, int32_t n, const int32_t *sub, int32_t first)
{
  CHK(chk_range(t, fn, "cone", k, k + 1, t->v.cone.n + 1));
  if (ct < 0 || ct > 6) FAIL("%s: %d is not a cone type.", fn, ct);
  if (n < 0) FAIL("%s: a cone cannot have %d members.", fn, n);
  CHK(sub ? chk_list(t, fn, "variable", n, sub, NVAR(t)) : chk_range(t, fn, "variable", first, (int64_t)first + n, NVAR(t)));
  int64_t p = push(&t->v.conesub, sub, n);
  for (int32_t e = 0; !sub && e < n; e++) AT(t->v.conesub, int32_t, p + e) = first + e;
  if (k == t->v.cone.n) { push(&t->v.cone, NULL, 1); push(&t->v.conename, NULL, 1); }
  AT(t->v.cone, cone, k) = (cone){ ct, par, p, n };
  return RES_OK;
}

int32_t MSK_XX_appendcone(task *t, int32_t ct, double par, int32_t n, const int32_t *sub)
{
  return cone_set(t, "appendcone", t->v.cone.n, ct, par, n, sub, 0);
}

int32_t MSK_XX_appendconeseq(task *t, int32_t ct, double par, int32_t n, int32_t j)
{
  return cone_set(t, "appendconeseq", t->v.cone.n, ct, par, n, NULL, j);
}

int32_t MSK_XX_appendconesseq(task *t, int32_t num, const int32_t *ct, const double *par, const int32_t *n, int32_t j)
{
  int64_t tot = 0;
  for (int32_t k = 0; k < num; k++) {
    if (ct[k] < 0 || ct[k] > 6 || n[k] < 0) FAIL("appendconesseq: cone %d has type %d and %d members.", k, ct[k], n[k]);
    tot += n[k];
  }
  CHK(chk_range(t, "appendconesseq", "variable", j, j + tot, NVAR(t)));
  for (int32_t k = 0; k < num; j += n[k++]) cone_set(t, "appendconesseq", t->v.cone.n, ct[k], par[k], n[k], NULL, j);
  return RES_OK;
}

int32_t MSK_XX_putcone(task *t, int32_t k, int32_t ct, double par, int32_t n, const int32_t *sub)
{
  CHK(chk_range(t, "putcone", "cone", k, k + 1, t->v.cone.n));
  return cone_set(t, "putcone", k, ct, par, n, sub, 0);
}

int32_t MSK_XX_getnumcone(task *t, int32_t *num) { *num = t->v.cone.n; return RES_OK; }

static int32_t cone_get(task *t, const char *fn, int32_t k, int32_t *ct, double *par, int32_t *n, int32_t *sub)
{
  CHK(chk_range(t, fn, "cone", k, k + 1, t->v.cone.n));
  const cone *c = &AT(t->v.cone, cone, k);
  *ct = c->ct; *par = c->par; *n = c->n;
  if (sub) memcpy(sub, &AT(t->v.conesub, int32_t, c->ptr), c->n * sizeof(int32_t));
  return RES_OK;
}

int32_t MSK_XX_getcone(task *t, int32_t k, int32_t *ct, double *par, int32_t *n, int32_t *sub) { return cone_get(t, "getcone", k, ct, par, n, sub); }
int32_t MSK_XX_getconeinfo(task *t, int32_t k, int32_t *ct, double *par, int32_t *n) { return cone_get(t, "getconeinfo", k, ct, par, n, NULL); }

int32_t MSK_XX_putconename(task *t, int32_t k, const char *name) { return name_put(t, "putconename", "cone", &t->v.conename, k, name); }
int32_t MSK_XX_getconenamelen(task *t, int32_t k, int32_t *len) { return name_get(t, "getconenamelen", "cone", &t->v.conename, k, len, 0, NULL); }
int32_t MSK_XX_getconename(task *t, int32_t k, int32_t size, char *name) { return name_get(t, "getconename", "cone", &t->v.conename, k, NULL, size, name); }
int32_t MSK_XX_getconenameindex(task *t, const char *name, int32_t *asgn, int32_t *index) { return name_index(&t->v.conename, name, asgn, index); }

/* ---- domains ---- */

static int32_t dom_add(task *t, const char *fn, int32_t type, int64_t n, int64_t nleft, const double *alpha, int64_t *idx)
{
  if (n < 0 || nleft < 0 || nleft > n) FAIL("%s: dimension %lld with %lld alphas.", fn, (long long)n, (long long)nleft);
  *idx = push(&t->v.dom, &(dom){ type, n, nleft, push(&t->v.domalpha, alpha, nleft) }, 1);
  push(&t->v.domname, NULL, 1);
  return RES_OK;
}

#define DOMAIN(name, type) \
  int32_t MSK_XX_append##name##domain(task *t, int64_t n, int64_t *idx) { return dom_add(t, "append" #name "domain", type, n, 0, NULL, idx); }
DOMAIN(r, DOM_R) DOMAIN(rplus, DOM_RPLUS) DOMAIN(rminus, DOM_RMINUS) DOMAIN(rzero, DOM_RZERO)
DOMAIN(quadraticcone, DOM_QUAD) DOMAIN(rquadraticcone, DOM_RQUAD)
DOMAIN(primalgeomeancone, DOM_PGEO) DOMAIN(dualgeomeancone, DOM_DGEO)

int32_t MSK_XX_appendprimalexpconedomain(task *t, int64_t *idx) { return dom_add(t, "appendprimalexpconedomain", DOM_PEXP, 3, 0, NULL, idx); }
int32_t MSK_XX_appenddualexpconedomain(task *t, int64_t *idx) { return dom_add(t, "appenddualexpconedomain", DOM_DEXP, 3, 0, NULL, idx); }

int32_t MSK_XX_appendprimalpowerconedomain(task *t, int64_t n, int64_t nleft, const double *alpha, int64_t *idx)
{
  return dom_add(t, "appendprimalpowerconedomain", DOM_PPOW, n, nleft, alpha, idx);
}

int32_t MSK_XX_appenddualpowerconedomain(task *t, int64_t n, int64_t nleft, const double *alpha, int64_t *idx)
{
  return dom_add(t, "appenddualpowerconedomain", DOM_DPOW, n, nleft, alpha, idx);
}

static int32_t pow_seq(task *t, const char *fn, int32_t type, int64_t num, const int64_t *n, const int64_t *nleft, const double *alpha, int64_t *idx)
{
  for (int64_t k = 0; k < num; k++)
    if (n[k] < 0 || nleft[k] < 0 || nleft[k] > n[k]) FAIL("%s: domain %lld has dimension %lld with %lld alphas.", fn, (long long)k, (long long)n[k], (long long)nleft[k]);
  for (int64_t k = 0; k < num; alpha += nleft[k++]) dom_add(t, fn, type, n[k], nleft[k], alpha, &idx[k]);
  return RES_OK;
}

int32_t MSK_XX_appendprimalpowerconedomainseq(task *t, int64_t num, const int64_t *n, const int64_t *nleft, const double *alpha, int64_t *idx)
{
  return pow_seq(t, "appendprimalpowerconedomainseq", DOM_PPOW, num, n, nleft, alpha, idx);
}

int32_t MSK_XX_appenddualpowerconedomainseq(task *t, int64_t num, const int64_t *n, const int64_t *nleft, const double *alpha, int64_t *idx)
{
  return pow_seq(t, "appenddualpowerconedomainseq", DOM_DPOW, num, n, nleft, alpha, idx);
}

int32_t MSK_XX_getdomainn(task *t, int64_t k, int64_t *n)
{
  CHK(chk_range(t, "getdomainn", "domain", k, k + 1, t->v.dom.n));
  *n = AT(t->v.dom, dom, k).n;
  return RES_OK;
}

/* The power domain k, or NULL after failing for another kind of domain. */
static const dom *power(task *t, const char *fn, int64_t k)
{
  if (chk_range(t, fn, "domain", k, k + 1, t->v.dom.n)) return NULL;
  const dom *d = &AT(t->v.dom, dom, k);
  if (d->type == DOM_PPOW || d->type == DOM_DPOW) return d;
  task_fail(t, RES_ERR_IN_ARGUMENT, "%s: domain %lld is not a power cone.", fn, (long long)k);
  return NULL;
}

int32_t MSK_XX_getpowerdomaininfo(task *t, int64_t k, int64_t *n, int64_t *nleft)
{
  const dom *d = power(t, "getpowerdomaininfo", k);
  if (!d) return t->ans;
  *n = d->n; *nleft = d->nleft;
  return RES_OK;
}

int32_t MSK_XX_getpowerdomainalpha(task *t, int64_t k, double *alpha)
{
  const dom *d = power(t, "getpowerdomainalpha", k);
  if (!d) return t->ans;
  memcpy(alpha, &AT(t->v.domalpha, double, d->ptr), d->nleft * sizeof(double));
  return RES_OK;
}

int32_t MSK_XX_putdomainname(task *t, int64_t k, const char *name) { return name_put(t, "putdomainname", "domain", &t->v.domname, k, name); }

/* ---- symmetric matrices and weighted sums of them ---- */

/* ---- symmetric matrices and weighted sums of them (barF, barC, barA) ---- */

static int chk_symmat(task *t, const char *fn, int32_t dim, int64_t nz, const int32_t *subi, const int32_t *subj)
{
  if (dim >= 1 && nz >= 0) return chk_lower(t, fn, "matrix row or column", nz, subi, subj, dim);
  task_fail(t, RES_ERR_IN_ARGUMENT, "%s: dimension %d with %lld entries.", fn, dim, (long long)nz);
  return 1;
}

static int64_t symmat_add(task *t, int32_t dim, int64_t nz, const int32_t *subi, const int32_t *subj, const double *val)
{
  int64_t p = push(&t->v.symment, NULL, nz);
  for (int64_t e = 0; e < nz; e++) AT(t->v.symment, ment, p + e) = (ment){ subi[e], subj[e], val[e] };
  return push(&t->v.symmat, &(symmat){ dim, p, nz }, 1);
}

int32_t MSK_XX_appendsparsesymmat(task *t, int32_t dim, int64_t nz, const int32_t *subi, const int32_t *subj, const double *val, int64_t *idx)
{
  CHK(chk_symmat(t, "appendsparsesymmat", dim, nz, subi, subj));
  *idx = symmat_add(t, dim, nz, subi, subj, val);
  return RES_OK;
}

int32_t MSK_XX_appendsparsesymmatlist(task *t, int32_t num, const int32_t *dims, const int64_t *nz, const int32_t *subi, const int32_t *subj, const double *val, int64_t *idx)
{
  int64_t p = 0;
  for (int32_t k = 0; k < num; p += nz[k++]) CHK(chk_symmat(t, "appendsparsesymmatlist", dims[k], nz[k], subi + p, subj + p));
  p = 0;
  for (int32_t k = 0; k < num; p += nz[k++]) idx[k] = symmat_add(t, dims[k], nz[k], subi + p, subj + p, val + p);
  return RES_OK;
}

/* Checks barvar j and the num matrices mat: each exists and has barvar j's dimension. */
static int chk_terms(task *t, const char *fn, int64_t j, int64_t num, const int64_t *mat)
{
  if (chk_range(t, fn, "barvar", j, j + 1, NBAR(t)) || chk_list64(t, fn, "symmetric matrix", num, mat, t->v.symmat.n)) return 1;
  if (num < 0) { task_fail(t, RES_ERR_IN_ARGUMENT, "%s: %lld terms.", fn, (long long)num); return 1; }
  for (int64_t k = 0; k < num; k++)
    if (AT(t->v.symmat, symmat, mat[k]).dim != AT(t->v.bardim, int32_t, j)) {
      task_fail(t, RES_ERR_IN_ARGUMENT, "%s: matrix %lld and barvar %lld differ in dimension.", fn, (long long)mat[k], (long long)j);
      return 1;
    }
  return 0;
}

/* Sets entry (i, j) of the sorted barent vec ents to the sum of w[k] times matrix mat[k]. */
static void bar_set(task *t, vec *ents, int64_t i, int32_t j, int64_t num, const int64_t *mat, const double *w)
{
  int64_t p = push(&t->v.barterm, NULL, num);
  for (int64_t k = 0; k < num; k++) AT(t->v.barterm, barterm, p + k) = (barterm){ mat[k], w[k] };
  sorted_put(ents, &(barent){ i, j, p, num }, cmp_bar);
}

/* The block triplets of the entries of ents: sorted, with equal positions merged. */
static vec expand(task *t, const vec *ents)
{
  vec out = VEC(trip);
  for (int64_t e = 0; e < ents->n; e++) {
    const barent *x = &AT(*ents, barent, e);
    for (int64_t k = x->ptr; k < x->ptr + x->n; k++) {
      const barterm *w = &AT(t->v.barterm, barterm, k);
      const symmat *m = &AT(t->v.symmat, symmat, w->mat);
      for (int64_t z = m->ptr; z < m->ptr + m->nz; z++) {
        const ment *me = &AT(t->v.symment, ment, z);
        push(&out, &(trip){ x->i, x->j, me->i, me->j, w->w * me->v }, 1);
      }
    }
  }
  if (out.n) qsort(out.p, out.n, sizeof(trip), cmp_trip);
  int64_t n = 0;
  for (int64_t k = 0; k < out.n; k++)
    if (n && !cmp_trip(&AT(out, trip, n - 1), &AT(out, trip, k))) AT(out, trip, n - 1).v += AT(out, trip, k).v;
    else AT(out, trip, n++) = AT(out, trip, k);
  out.n = n;
  return out;
}

static int64_t ntrips(task *t, const vec *ents)
{
  vec x = expand(t, ents);
  free(x.p);
  return x.n;
}

/* Writes the block triplets of ents: the item to i64 or i32 (whichever is set), then j, k, l, v. */
static int32_t trips(task *t, const char *fn, const vec *ents, int64_t cap, int64_t *num, int64_t *i64, int32_t *i32, int32_t *j, int32_t *k, int32_t *l, double *v)
{
  vec x = expand(t, ents);
  int32_t r = chk_cap(t, fn, cap, x.n) ? t->ans : RES_OK;
  for (int64_t e = 0; !r && e < x.n; e++) {
    const trip *p = &AT(x, trip, e);
    if (i64) i64[e] = p->i;
    if (i32) i32[e] = p->i;
    j[e] = p->j; k[e] = p->k; l[e] = p->l; v[e] = p->v;
  }
  if (!r) *num = x.n;
  free(x.p);
  return r;
}

/* Entry idx of ents: the outputs that are set get its item, barvar, term count and terms. */
static int32_t bar_idx(task *t, const char *fn, const vec *ents, int64_t idx, int64_t cap, int32_t *i, int32_t *j, int64_t *num, int64_t *sub, double *w)
{
  CHK(chk_range(t, fn, "entry", idx, idx + 1, ents->n));
  const barent *x = &AT(*ents, barent, idx);
  if (sub) CHK(chk_cap(t, fn, cap, x->n));
  if (i) *i = x->i;
  if (j) *j = x->j;
  if (num) *num = x->n;
  for (int64_t k = 0; sub && k < x->n; k++) { sub[k] = AT(t->v.barterm, barterm, x->ptr + k).mat; w[k] = AT(t->v.barterm, barterm, x->ptr + k).w; }
  return RES_OK;
}

static int32_t sparsity(task *t, const char *fn, const vec *ents, int64_t cap, int64_t *num, int64_t *idx)
{
  CHK(chk_cap(t, fn, cap, ents->n));
  for (int64_t k = 0; k < ents->n; k++) idx[k] = k;
  *num = ents->n;
  return RES_OK;
}

/* ---- AFEs ---- */

int32_t MSK_XX_appendafes(task *t, int64_t num)
{
  CHK(chk_append(t, "appendafes", num));
  push(&t->v.afeg, NULL, num);
  return RES_OK;
}

int32_t MSK_XX_putafefentry(task *t, int64_t i, int32_t j, double v)
{
  CHK(chk_range(t, "putafefentry", "AFE", i, i + 1, NAFE(t)));
  CHK(chk_range(t, "putafefentry", "variable", j, j + 1, NVAR(t)));
  sorted_put(&t->v.afef, &(fent){ i, j, v }, cmp_f);
  return RES_OK;
}

int32_t MSK_XX_putafeg(task *t, int64_t i, double g)
{
  CHK(chk_range(t, "putafeg", "AFE", i, i + 1, NAFE(t)));
  AT(t->v.afeg, double, i) = g;
  return RES_OK;
}

int32_t MSK_XX_putafebarfentry(task *t, int64_t i, int32_t j, int64_t num, const int64_t *mat, const double *w)
{
  CHK(chk_range(t, "putafebarfentry", "AFE", i, i + 1, NAFE(t)));
  CHK(chk_terms(t, "putafebarfentry", j, num, mat));
  bar_set(t, &t->v.barf, i, j, num, mat, w);
  return RES_OK;
}

int32_t MSK_XX_getafefnumnz(task *t, int64_t *n) { *n = t->v.afef.n; return RES_OK; }

/* Row i of F: its count and, when varidx is set, its entries. */
static int32_t frow(task *t, const char *fn, int64_t i, int32_t *n, int32_t *varidx, double *val)
{
  int64_t a, b;
  CHK(chk_range(t, fn, "AFE", i, i + 1, NAFE(t)));
  row(&t->v.afef, cmp_f, i, &a, &b);
  *n = b - a;
  for (int64_t e = a; varidx && e < b; e++) { varidx[e - a] = AT(t->v.afef, fent, e).j; val[e - a] = AT(t->v.afef, fent, e).v; }
  return RES_OK;
}

int32_t MSK_XX_getafefrownumnz(task *t, int64_t i, int32_t *n) { return frow(t, "getafefrownumnz", i, n, NULL, NULL); }
int32_t MSK_XX_getafefrow(task *t, int64_t i, int32_t *n, int32_t *varidx, double *val) { return frow(t, "getafefrow", i, n, varidx, val); }

int32_t MSK_XX_getafeftrip(task *t, int64_t *afeidx, int32_t *varidx, double *val)
{
  for (int64_t e = 0; e < t->v.afef.n; e++) {
    const fent *f = &AT(t->v.afef, fent, e);
    afeidx[e] = f->i; varidx[e] = f->j; val[e] = f->v;
  }
  return RES_OK;
}

int32_t MSK_XX_getafegslice(task *t, int64_t first, int64_t last, double *g)
{
  CHK(chk_range(t, "getafegslice", "AFE", first, last, NAFE(t)));
  if (g) memcpy(g, &AT(t->v.afeg, double, first), (last - first) * sizeof(double));
  return RES_OK;
}

int32_t MSK_XX_getafeg(task *t, int64_t i, double *g)
{
  CHK(chk_range(t, "getafeg", "AFE", i, i + 1, NAFE(t)));
  *g = AT(t->v.afeg, double, i);
  return RES_OK;
}

int32_t MSK_XX_getafebarfnumblocktriplets(task *t, int64_t *n) { *n = ntrips(t, &t->v.barf); return RES_OK; }

int32_t MSK_XX_getafebarfblocktriplet(task *t, int64_t cap, int64_t *num, int64_t *afeidx, int32_t *barvaridx, int32_t *subk, int32_t *subl, double *val)
{
  return trips(t, "getafebarfblocktriplet", &t->v.barf, cap, num, afeidx, NULL, barvaridx, subk, subl, val);
}

/* Row i of barF: its entry and term counts and, when barvaridx is set, its entries. */
static int32_t barfrow(task *t, const char *fn, int64_t i, int32_t *numentr, int64_t *numterm, int32_t *barvaridx, int64_t *ptrterm, int64_t *nterm, int64_t *termidx, double *termweight)
{
  int64_t a, b, p = 0;
  CHK(chk_range(t, fn, "AFE", i, i + 1, NAFE(t)));
  row(&t->v.barf, cmp_bar, i, &a, &b);
  for (int64_t e = a; e < b; e++) {
    const barent *x = &AT(t->v.barf, barent, e);
    if (barvaridx) {
      barvaridx[e - a] = x->j; ptrterm[e - a] = p; nterm[e - a] = x->n;
      bar_idx(t, fn, &t->v.barf, e, x->n, NULL, NULL, NULL, termidx + p, termweight + p);
    }
    p += x->n;
  }
  *numentr = b - a;
  if (numterm) *numterm = p;
  return RES_OK;
}

int32_t MSK_XX_getafebarfnumrowentries(task *t, int64_t i, int32_t *numentr)
{
  return barfrow(t, "getafebarfnumrowentries", i, numentr, NULL, NULL, NULL, NULL, NULL, NULL);
}

int32_t MSK_XX_getafebarfrowinfo(task *t, int64_t i, int32_t *numentr, int64_t *numterm)
{
  return barfrow(t, "getafebarfrowinfo", i, numentr, numterm, NULL, NULL, NULL, NULL, NULL);
}

int32_t MSK_XX_getafebarfrow(task *t, int64_t i, int32_t *barvaridx, int64_t *ptrterm, int64_t *numterm, int64_t *termidx, double *termweight)
{
  int32_t n;
  return barfrow(t, "getafebarfrow", i, &n, NULL, barvaridx, ptrterm, numterm, termidx, termweight);
}

/* ---- ACCs ---- */

/* Appends num ACCs with domains doms on the rows afes (first, first+1, ... when afes is NULL). */
static int32_t accs_add(task *t, const char *fn, int64_t num, const int64_t *doms, int64_t nafe, const int64_t *afes, int64_t first, const double *b)
{
  int64_t tot = 0;
  CHK(chk_append(t, fn, num));
  CHK(chk_list64(t, fn, "domain", num, doms, t->v.dom.n));
  for (int64_t k = 0; k < num; k++) tot += AT(t->v.dom, dom, doms[k]).n;
  if (tot != nafe) FAIL("%s: the domains have %lld rows, %lld AFEs were given.", fn, (long long)tot, (long long)nafe);
  CHK(afes ? chk_list64(t, fn, "AFE", nafe, afes, NAFE(t)) : chk_range(t, fn, "AFE", first, first + nafe, NAFE(t)));
  int64_t p = push(&t->v.accafe, afes, nafe);
  for (int64_t e = 0; !afes && e < nafe; e++) AT(t->v.accafe, int64_t, p + e) = first + e;
  push(&t->v.accb, b, nafe);
  for (int64_t k = 0; k < num; p += AT(t->v.dom, dom, doms[k++]).n) push(&t->v.acc, &(acc){ doms[k], p }, 1);
  push(&t->v.accname, NULL, num);
  return RES_OK;
}

int32_t MSK_XX_appendacc(task *t, int64_t d, int64_t nafe, const int64_t *afes, const double *b) { return accs_add(t, "appendacc", 1, &d, nafe, afes, 0, b); }
int32_t MSK_XX_appendaccs(task *t, int64_t num, const int64_t *doms, int64_t nafe, const int64_t *afes, const double *b) { return accs_add(t, "appendaccs", num, doms, nafe, afes, 0, b); }
int32_t MSK_XX_appendaccseq(task *t, int64_t d, int64_t nafe, int64_t first, const double *b) { return accs_add(t, "appendaccseq", 1, &d, nafe, NULL, first, b); }
int32_t MSK_XX_appendaccsseq(task *t, int64_t num, const int64_t *doms, int64_t nafe, int64_t first, const double *b) { return accs_add(t, "appendaccsseq", num, doms, nafe, NULL, first, b); }

int32_t MSK_XX_getnumacc(task *t, int64_t *n) { *n = t->v.acc.n; return RES_OK; }
int32_t MSK_XX_getaccntot(task *t, int64_t *n) { *n = t->v.accafe.n; return RES_OK; }

int32_t MSK_XX_getaccn(task *t, int64_t k, int64_t *n)
{
  CHK(chk_range(t, "getaccn", "ACC", k, k + 1, t->v.acc.n));
  *n = AT(t->v.dom, dom, AT(t->v.acc, acc, k).dom).n;
  return RES_OK;
}

int32_t MSK_XX_getaccs(task *t, int64_t *doms, int64_t *afes, double *b)
{
  for (int64_t k = 0; k < t->v.acc.n; k++) doms[k] = AT(t->v.acc, acc, k).dom;
  memcpy(afes, t->v.accafe.p, t->v.accafe.n * sizeof(int64_t));
  memcpy(b, t->v.accb.p, t->v.accb.n * sizeof(double));
  return RES_OK;
}

/* The F entries of the ACC rows, row r of all ACCs numbered from 0; written when frow is set. */
static int64_t accf(task *t, int64_t *frow, int32_t *fcol, double *fval)
{
  int64_t n = 0, a, b;
  for (int64_t r = 0; r < t->v.accafe.n; r++) {
    row(&t->v.afef, cmp_f, AT(t->v.accafe, int64_t, r), &a, &b);
    for (int64_t e = a; frow && e < b; e++) { frow[n + e - a] = r; fcol[n + e - a] = AT(t->v.afef, fent, e).j; fval[n + e - a] = AT(t->v.afef, fent, e).v; }
    n += b - a;
  }
  return n;
}

int32_t MSK_XX_getaccfnumnz(task *t, int64_t *n) { *n = accf(t, NULL, NULL, NULL); return RES_OK; }
int32_t MSK_XX_getaccftrip(task *t, int64_t *frow, int32_t *fcol, double *fval) { accf(t, frow, fcol, fval); return RES_OK; }

int32_t MSK_XX_getaccgvector(task *t, double *g)
{
  for (int64_t r = 0; g && r < t->v.accafe.n; r++) g[r] = AT(t->v.afeg, double, AT(t->v.accafe, int64_t, r)) - AT(t->v.accb, double, r);
  return RES_OK;
}

int32_t MSK_XX_putaccname(task *t, int64_t k, const char *name) { return name_put(t, "putaccname", "ACC", &t->v.accname, k, name); }
int32_t MSK_XX_getaccnamelen(task *t, int64_t k, int32_t *len) { return name_get(t, "getaccnamelen", "ACC", &t->v.accname, k, len, 0, NULL); }
int32_t MSK_XX_getaccname(task *t, int64_t k, int32_t size, char *name) { return name_get(t, "getaccname", "ACC", &t->v.accname, k, NULL, size, name); }

/* ---- DJCs ---- */

int32_t MSK_XX_appenddjcs(task *t, int64_t num)
{
  CHK(chk_append(t, "appenddjcs", num));
  push(&t->v.djc, NULL, num);
  push(&t->v.djcname, NULL, num);
  return RES_OK;
}

/* Sets DJCs [first, last): DJC k takes the next termsindjc[k - first] terms, each term the next
   termsizes[..] domains and each domain the next dom.n AFEs and b values. */
static int32_t djc_put(task *t, const char *fn, int64_t first, int64_t last, int64_t ndom, const int64_t *doms, int64_t nafe, const int64_t *afes,
                       const double *b, int64_t nterm, const int64_t *termsizes, const int64_t *termsindjc)
{
  int64_t st = 0, sd = 0, sa = 0, bad = ndom < 0 || nafe < 0 || nterm < 0;
  CHK(chk_range(t, fn, "DJC", first, last, t->v.djc.n));
  CHK(chk_list64(t, fn, "domain", ndom, doms, t->v.dom.n));
  CHK(chk_list64(t, fn, "AFE", nafe, afes, NAFE(t)));
  for (int64_t k = 0; k < last - first; k++) { st += termsindjc[k]; bad |= termsindjc[k] < 0; }
  for (int64_t k = 0; k < nterm; k++) { sd += termsizes[k]; bad |= termsizes[k] < 0; }
  for (int64_t k = 0; k < ndom; k++) sa += AT(t->v.dom, dom, doms[k]).n;
  if (bad || st != nterm || sd != ndom || sa != nafe)
    FAIL("%s: %lld terms of %lld domains with %lld rows do not match %lld terms, %lld domains and %lld AFEs.", fn,
         (long long)st, (long long)sd, (long long)sa, (long long)nterm, (long long)ndom, (long long)nafe);
  int64_t pd = push(&t->v.djcdom, doms, ndom), pa = push(&t->v.djcafe, afes, nafe), pt = push(&t->v.djcterm, termsizes, nterm);
  push(&t->v.djcb, b, nafe);
  for (int64_t k = first; k < last; k++) {
    djc d = { pd, 0, pa, 0, pt, termsindjc[k - first] };
    for (int64_t e = 0; e < d.nterm; e++) d.ndom += AT(t->v.djcterm, int64_t, pt + e);
    for (int64_t e = 0; e < d.ndom; e++) d.nafe += AT(t->v.dom, dom, AT(t->v.djcdom, int64_t, pd + e)).n;
    AT(t->v.djc, djc, k) = d;
    pd += d.ndom; pa += d.nafe; pt += d.nterm;
  }
  return RES_OK;
}

int32_t MSK_XX_putdjc(task *t, int64_t k, int64_t ndom, const int64_t *doms, int64_t nafe, const int64_t *afes, const double *b, int64_t nterm, const int64_t *termsizes)
{
  return djc_put(t, "putdjc", k, k + 1, ndom, doms, nafe, afes, b, nterm, termsizes, &nterm);
}

int32_t MSK_XX_putdjcslice(task *t, int64_t first, int64_t last, int64_t ndom, const int64_t *doms, int64_t nafe, const int64_t *afes, const double *b,
                           int64_t nterm, const int64_t *termsizes, const int64_t *termsindjc)
{
  return djc_put(t, "putdjcslice", first, last, ndom, doms, nafe, afes, b, nterm, termsizes, termsindjc);
}

int32_t MSK_XX_putdjcname(task *t, int64_t k, const char *name) { return name_put(t, "putdjcname", "DJC", &t->v.djcname, k, name); }

/* ---- barvars, barC, barA ---- */

int64_t barvar_off(const task *t, int64_t j)
{
  int64_t off = 0;
  for (int64_t k = 0; k < j; k++) { int64_t d = AT(t->v.bardim, int32_t, k); off += d * (d + 1) / 2; }
  return off;
}

int32_t MSK_XX_appendbarvars(task *t, int32_t num, const int32_t *dim)
{
  CHK(chk_append(t, "appendbarvars", num));
  for (int32_t k = 0; k < num; k++)
    if (dim[k] < 1) FAIL("appendbarvars: dimension %d.", dim[k]);
  push(&t->v.bardim, dim, num);
  push(&t->v.barvarname, NULL, num);
  for (int w = 0; w < 3; w++) { vec_resize(&t->v.barx[w], barvar_off(t, NBAR(t))); vec_resize(&t->v.bars[w], t->v.barx[w].n); }
  return RES_OK;
}

int32_t MSK_XX_getlenbarvarj(task *t, int32_t j, int64_t *len)
{
  CHK(chk_range(t, "getlenbarvarj", "barvar", j, j + 1, NBAR(t)));
  *len = barvar_off(t, j + 1) - barvar_off(t, j);
  return RES_OK;
}

int32_t MSK_XX_putbarvarname(task *t, int32_t j, const char *name) { return name_put(t, "putbarvarname", "barvar", &t->v.barvarname, j, name); }
int32_t MSK_XX_getbarvarnamelen(task *t, int32_t j, int32_t *len) { return name_get(t, "getbarvarnamelen", "barvar", &t->v.barvarname, j, len, 0, NULL); }
int32_t MSK_XX_getbarvarname(task *t, int32_t j, int32_t size, char *name) { return name_get(t, "getbarvarname", "barvar", &t->v.barvarname, j, NULL, size, name); }
int32_t MSK_XX_getbarvarnameindex(task *t, const char *name, int32_t *asgn, int32_t *index) { return name_index(&t->v.barvarname, name, asgn, index); }

int32_t MSK_XX_putbarcj(task *t, int32_t j, int64_t num, const int64_t *mat, const double *w)
{
  CHK(chk_terms(t, "putbarcj", j, num, mat));
  bar_set(t, &t->v.barc, 0, j, num, mat, w);
  return RES_OK;
}

int32_t MSK_XX_putbarcblocktriplet(task *t, int64_t num, const int32_t *subj, const int32_t *subk, const int32_t *subl, const double *val)
{
  const double one = 1;
  CHK(chk_list(t, "putbarcblocktriplet", "barvar", num, subj, NBAR(t)));
  for (int64_t e = 0; e < num; e++)
    CHK(chk_lower(t, "putbarcblocktriplet", "matrix row or column", 1, subk + e, subl + e, AT(t->v.bardim, int32_t, subj[e])));
  for (int64_t e = 0, f; e < num; e++) {
    for (f = 0; f < e && subj[f] != subj[e]; f++) ;
    if (f < e) continue;   /* j done with its first triplet */
    int64_t p = t->v.symment.n, m;
    for (f = e; f < num; f++)
      if (subj[f] == subj[e]) push(&t->v.symment, &(ment){ subk[f], subl[f], val[f] }, 1);
    m = push(&t->v.symmat, &(symmat){ AT(t->v.bardim, int32_t, subj[e]), p, t->v.symment.n - p }, 1);
    bar_set(t, &t->v.barc, 0, subj[e], 1, &m, &one);
  }
  return RES_OK;
}

int32_t MSK_XX_getnumbarcnz(task *t, int64_t *n) { *n = t->v.barc.n; return RES_OK; }
int32_t MSK_XX_getbarcsparsity(task *t, int64_t cap, int64_t *num, int64_t *idx) { return sparsity(t, "getbarcsparsity", &t->v.barc, cap, num, idx); }
int32_t MSK_XX_getbarcidxinfo(task *t, int64_t idx, int64_t *num) { return bar_idx(t, "getbarcidxinfo", &t->v.barc, idx, 0, NULL, NULL, num, NULL, NULL); }
int32_t MSK_XX_getbarcidxj(task *t, int64_t idx, int32_t *j) { return bar_idx(t, "getbarcidxj", &t->v.barc, idx, 0, NULL, j, NULL, NULL, NULL); }
int32_t MSK_XX_getbarcidx(task *t, int64_t idx, int64_t cap, int32_t *j, int64_t *num, int64_t *sub, double *w) { return bar_idx(t, "getbarcidx", &t->v.barc, idx, cap, NULL, j, num, sub, w); }
int32_t MSK_XX_getnumbarcblocktriplets(task *t, int64_t *n) { *n = ntrips(t, &t->v.barc); return RES_OK; }
int32_t MSK_XX_getbarcblocktriplet(task *t, int64_t cap, int64_t *num, int32_t *subj, int32_t *subk, int32_t *subl, double *val)
{
  return trips(t, "getbarcblocktriplet", &t->v.barc, cap, num, NULL, NULL, subj, subk, subl, val);
}

int32_t MSK_XX_putbaraijlist(task *t, int32_t num, const int32_t *subi, const int32_t *subj, const int64_t *ptrb, const int64_t *ptre, const int64_t *mat, const double *w)
{
  CHK(chk_list(t, "putbaraijlist", "constraint", num, subi, NCON(t)));
  for (int32_t k = 0; k < num; k++) {
    if (ptrb[k] < 0) FAIL("putbaraijlist: term range [%lld,%lld).", (long long)ptrb[k], (long long)ptre[k]);
    CHK(chk_terms(t, "putbaraijlist", subj[k], ptre[k] - ptrb[k], mat + ptrb[k]));
  }
  for (int32_t k = 0; k < num; k++) bar_set(t, &t->v.bara, subi[k], subj[k], ptre[k] - ptrb[k], mat + ptrb[k], w + ptrb[k]);
  return RES_OK;
}

/* Replaces rows subi[k] of barA: entry e in [ptrb[k], ptre[k]) is barvar subj[e] with the next
   nummat[e] terms (terms of entry e start at the sum of nummat[0..e)). */
int32_t MSK_XX_putbararowlist(task *t, int32_t num, const int32_t *subi, const int64_t *ptrb, const int64_t *ptre, const int32_t *subj,
                              const int64_t *nummat, const int64_t *mat, const double *w)
{
  int64_t len = 0, a, b;
  CHK(chk_list(t, "putbararowlist", "constraint", num, subi, NCON(t)));
  for (int32_t k = 0; k < num; k++) {
    if (ptrb[k] < 0 || ptre[k] < ptrb[k]) FAIL("putbararowlist: entry range [%lld,%lld).", (long long)ptrb[k], (long long)ptre[k]);
    if (ptre[k] > len) len = ptre[k];
  }
  int64_t *off = calloc(len + 1, sizeof(int64_t)), bad = 0;
  for (int64_t e = 0; e < len; e++) off[e + 1] = off[e] + nummat[e];
  for (int32_t k = 0; k < num && !bad; k++)
    for (int64_t e = ptrb[k]; e < ptre[k] && !bad; e++) bad = chk_terms(t, "putbararowlist", subj[e], nummat[e], mat + off[e]);
  for (int32_t k = 0; k < num && !bad; k++) {
    row(&t->v.bara, cmp_bar, subi[k], &a, &b);
    cut(&t->v.bara, a, b);
    for (int64_t e = ptrb[k]; e < ptre[k]; e++) bar_set(t, &t->v.bara, subi[k], subj[e], nummat[e], mat + off[e], w + off[e]);
  }
  free(off);
  return bad ? t->ans : RES_OK;
}

int32_t MSK_XX_getnumbaranz(task *t, int64_t *n) { *n = t->v.bara.n; return RES_OK; }
int32_t MSK_XX_getbarasparsity(task *t, int64_t cap, int64_t *num, int64_t *idx) { return sparsity(t, "getbarasparsity", &t->v.bara, cap, num, idx); }
int32_t MSK_XX_getbaraidxinfo(task *t, int64_t idx, int64_t *num) { return bar_idx(t, "getbaraidxinfo", &t->v.bara, idx, 0, NULL, NULL, num, NULL, NULL); }
int32_t MSK_XX_getbaraidxij(task *t, int64_t idx, int32_t *i, int32_t *j) { return bar_idx(t, "getbaraidxij", &t->v.bara, idx, 0, i, j, NULL, NULL, NULL); }
int32_t MSK_XX_getbaraidx(task *t, int64_t idx, int64_t cap, int32_t *i, int32_t *j, int64_t *num, int64_t *sub, double *w) { return bar_idx(t, "getbaraidx", &t->v.bara, idx, cap, i, j, num, sub, w); }
int32_t MSK_XX_getnumbarablocktriplets(task *t, int64_t *n) { *n = ntrips(t, &t->v.bara); return RES_OK; }
int32_t MSK_XX_getbarablocktriplet(task *t, int64_t cap, int64_t *num, int32_t *subi, int32_t *subj, int32_t *subk, int32_t *subl, double *val)
{
  return trips(t, "getbarablocktriplet", &t->v.bara, cap, num, NULL, subi, subj, subk, subl, val);
}

/* ---- barX and barS of a solution ---- */

int chk_sol(task *t, const char *fn, int32_t w, int put)
{
  if (chk_range(t, fn, "solution", w, w + 1, 3)) return 1;
  if (put) t->s.soldef[w] = 1;
  else if (!t->s.soldef[w]) { task_fail(t, RES_ERR_UNDEF_SOLUTION, "%s: solution %d is not defined.", fn, w); return 1; }
  return 0;
}

/* Copies barvars [first, last) of x[w] (barx or bars) to out, or from out when put; size is the
   caller's room. */
static int32_t barsol(task *t, const char *fn, vec *x, int32_t w, int32_t first, int32_t last, int64_t size, double *out, int put)
{
  CHK(chk_range(t, fn, "barvar", first, last, NBAR(t)));
  int64_t a = barvar_off(t, first), b = barvar_off(t, last);
  CHK(chk_cap(t, fn, size, b - a));
  CHK(chk_sol(t, fn, w, put));
  double *p = &AT(x[w], double, a);
  memcpy(put ? p : out, put ? out : p, (b - a) * sizeof(double));
  return RES_OK;
}

int32_t MSK_XX_putbarxj(task *t, int32_t w, int32_t j, double *x) { return barsol(t, "putbarxj", t->v.barx, w, j, j + 1, INT64_MAX, x, 1); }
int32_t MSK_XX_putbarsj(task *t, int32_t w, int32_t j, double *x) { return barsol(t, "putbarsj", t->v.bars, w, j, j + 1, INT64_MAX, x, 1); }
int32_t MSK_XX_getbarxj(task *t, int32_t w, int32_t j, double *x) { return barsol(t, "getbarxj", t->v.barx, w, j, j + 1, INT64_MAX, x, 0); }
int32_t MSK_XX_getbarsj(task *t, int32_t w, int32_t j, double *x) { return barsol(t, "getbarsj", t->v.bars, w, j, j + 1, INT64_MAX, x, 0); }
int32_t MSK_XX_getbarxslice(task *t, int32_t w, int32_t first, int32_t last, int64_t size, double *x) { return barsol(t, "getbarxslice", t->v.barx, w, first, last, size, x, 0); }
int32_t MSK_XX_getbarsslice(task *t, int32_t w, int32_t first, int32_t last, int64_t size, double *x) { return barsol(t, "getbarsslice", t->v.bars, w, first, last, size, x, 0); }
