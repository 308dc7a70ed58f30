/* Reports on a task and its writer, for the stand-in (see env.c): analyzeproblem and analyzenames
   write to a task stream what they compute from the task's data; writedatahandle writes the task
   in the LP format, without compression (any other format or compression is an error), and calls
   the progress callback before and after. */
#include <ctype.h>
#include <math.h>
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include "task.h"


/* Counts the bound keys of n items into cnt[5]. */
static void histogram(const vec *bk, int64_t cnt[5])
{
  memset(cnt, 0, 5 * sizeof(int64_t));
  for (int64_t k = 0; k < bk->n; k++) {
    int32_t b = AT(*bk, int32_t, k);
    if (b >= 0 && b < 5) cnt[b]++;
  }
}

/* Smallest and largest magnitude of the nonzeros among n values spaced stride bytes apart. */
static int64_t range(const void *p, int64_t n, size_t stride, double mm[2])
{
  int64_t nz = 0;
  mm[0] = mm[1] = 0;
  for (int64_t k = 0; k < n; k++) {
    double v = fabs(*(const double *)((const char *)p + k * stride));
    if (v == 0) continue;
    if (!nz++ || v < mm[0]) mm[0] = v;
    if (v > mm[1]) mm[1] = v;
  }
  return nz;
}

int32_t MSK_XX_analyzeproblem(task *t, int32_t which)
{
  int64_t cb[5], vb[5], cnz, anz;
  double cr[2], ar[2];
  CHK(chk_stream(t, "analyzeproblem", which));
  histogram(&t->v.conbk, cb);
  histogram(&t->v.varbk, vb);
  cnz = range(t->v.c.p, t->v.c.n, sizeof(double), cr);
  anz = range(t->v.a.n ? &AT(t->v.a, aent, 0).v : NULL, t->v.a.n, sizeof(aent), ar);
  task_msg(t, which, "Problem analysis\n");
  task_msg(t, which, "  Objective sense    : %s\n", t->s.sense == SENSE_MAX ? "maximize" : "minimize");
  task_msg(t, which, "  Constraints        : %lld\n", (long long)t->v.conbk.n);
  task_msg(t, which, "  Variables          : %lld\n", (long long)t->v.varbk.n);
  task_msg(t, which, "  Objective nonzeros : %lld, |c| in [%g, %g], constant %g\n", (long long)cnz, cr[0], cr[1], t->s.cfix);
  task_msg(t, which, "  Matrix A nonzeros  : %lld, |a| in [%g, %g]\n", (long long)anz, ar[0], ar[1]);
  for (int k = 0; k < 2; k++) {
    int64_t *h = k ? vb : cb;
    task_msg(t, which, "  %s bound keys: lo %lld, up %lld, fx %lld, fr %lld, ra %lld\n", k ? "Variable  " : "Constraint",
             (long long)h[0], (long long)h[1], (long long)h[2], (long long)h[3], (long long)h[4]);
  }
  return RES_OK;
}

/* Whether s is a valid name for nametype gen (0: not empty), mps (1: also no blank) or lp (2: also
   at most 255 bytes of letters, digits and !"#$%&()/,.;?@_`'{}|~, not starting with a digit or .). */
static int valid_name(const char *s, int32_t nametype)
{
  if (!*s) return 0;
  if (nametype == 0) return 1;
  if (nametype == 2 && (strlen(s) > 255 || isdigit((unsigned char)*s) || *s == '.')) return 0;
  for (; *s; s++) {
    if (isspace((unsigned char)*s)) return 0;
    if (nametype == 2 && !isalnum((unsigned char)*s) && !strchr("!\"#$%&()/,.;?@_`'{}|~", *s)) return 0;
  }
  return 1;
}

int32_t MSK_XX_analyzenames(task *t, int32_t which, int32_t nametype)
{
  static const char *const fmt[] = { "generic", "MPS", "LP" };
  CHK(chk_stream(t, "analyzenames", which));
  int64_t given = 0, bad = 0, dup = 0, n = t->v.conname.n;
  char *obj = strndup(t->v.objname.p ? t->v.objname.p : "", t->v.objname.n);
  task_msg(t, which, "Name analysis for the %s format\n", fmt[nametype >= 0 && nametype < 3 ? nametype : 0]);
  if (*obj && !valid_name(obj, nametype)) task_msg(t, which, "  Invalid objective name '%s'\n", obj);
  for (int64_t i = 0; i < n; i++) {
    const char *s = AT(t->v.conname, char *, i);
    if (!s) continue;
    given++;
    if (!valid_name(s, nametype)) { bad++; task_msg(t, which, "  Invalid constraint name '%s' (constraint %lld)\n", s, (long long)i); }
    for (int64_t k = 0; k < i; k++)
      if (AT(t->v.conname, char *, k) && !strcmp(AT(t->v.conname, char *, k), s)) {
        dup++;
        task_msg(t, which, "  Duplicate constraint name '%s' (constraints %lld and %lld)\n", s, (long long)k, (long long)i);
        break;
      }
  }
  task_msg(t, which, "  Constraints: %lld of %lld named, %lld invalid, %lld duplicate\n", (long long)given, (long long)n, (long long)bad, (long long)dup);
  free(obj);
  return RES_OK;
}

/* Appends formatted text to a char vec. */
static void out(vec *b, const char *fmt, ...)
{
  va_list ap;
  va_start(ap, fmt);
  int len = vsnprintf(NULL, 0, fmt, ap);
  va_end(ap);
  int64_t n = b->n;
  vec_resize(b, n + len + 1);
  va_start(ap, fmt);
  vsnprintf((char *)b->p + n, len + 1, fmt, ap);
  va_end(ap);
  b->n = n + len;
}

/* Appends " + v x<j+1>" (or the first term without the sign). */
static void term(vec *b, int *first, double v, int64_t j)
{
  if (*first) out(b, " %.16g", v);
  else out(b, " %s %.16g", v < 0 ? "-" : "+", fabs(v));
  if (j >= 0) out(b, " x%lld", (long long)j + 1);
  *first = 0;
}

static void lp_text(task *t, vec *b)
{
  char name[64];
  out(b, "\\ Written by the evnerel native stand-in.\n");
  for (int type = 0; type < 3; type++)
    for (int64_t k = 0; k < (type == 0 ? t->v.ipar.n : type == 1 ? t->v.dpar.n : t->v.spar.n); k++) {
      if (type == 0 ? !AT(t->v.ipar, int64_t, k) : type == 1 ? !AT(t->v.dpar, double, k) : !AT(t->v.spar, char *, k)) continue;
      param_name(type, k, name);
      if (type == 0) out(b, "\\ %s = %lld\n", name, (long long)AT(t->v.ipar, int64_t, k));
      else if (type == 1) out(b, "\\ %s = %.16g\n", name, AT(t->v.dpar, double, k));
      else out(b, "\\ %s = %s\n", name, AT(t->v.spar, char *, k));
    }
  out(b, "%s\n %.*s:", t->s.sense == SENSE_MAX ? "maximize" : "minimize",
      t->v.objname.n ? (int)t->v.objname.n : 3, t->v.objname.n ? (char *)t->v.objname.p : "obj");
  int first = 1;
  for (int64_t j = 0; j < t->v.c.n; j++)
    if (AT(t->v.c, double, j)) term(b, &first, AT(t->v.c, double, j), j);
  if (t->s.cfix || first) term(b, &first, t->s.cfix, -1);
  out(b, "\nsubject to\n");
  for (int64_t i = 0, k = 0; i < t->v.conbk.n; i++) {
    const char *s = AT(t->v.conname, char *, i);
    int32_t bk = AT(t->v.conbk, int32_t, i);
    double bl = AT(t->v.conbl, double, i), bu = AT(t->v.conbu, double, i);
    if (s) out(b, " %s:", s); else out(b, " c%lld:", (long long)i + 1);
    if (bk == BK_RA) out(b, " %.16g <=", bl);
    for (first = 1; k < t->v.a.n && AT(t->v.a, aent, k).i == i; k++) term(b, &first, AT(t->v.a, aent, k).v, AT(t->v.a, aent, k).j);
    if (first) out(b, " 0");
    if (bk == BK_LO) out(b, " >= %.16g\n", bl);
    else if (bk == BK_FX) out(b, " = %.16g\n", bl);
    else if (bk == BK_FR) out(b, " >= -infinity\n");
    else out(b, " <= %.16g\n", bu);
  }
  out(b, "bounds\n");
  for (int64_t j = 0; j < t->v.varbk.n; j++) {
    int32_t bk = AT(t->v.varbk, int32_t, j);
    double bl = AT(t->v.varbl, double, j), bu = AT(t->v.varbu, double, j);
    long long x = j + 1;
    if (bk == BK_FX) out(b, " x%lld = %.16g\n", x, bl);
    else if (bk == BK_FR) out(b, " x%lld free\n", x);
    else if (bk == BK_LO) out(b, " x%lld >= %.16g\n", x, bl);
    else if (bk == BK_UP) out(b, " -infinity <= x%lld <= %.16g\n", x, bu);
    else out(b, " %.16g <= x%lld <= %.16g\n", bl, x, bu);
  }
  out(b, "end\n");
}

/* Calls the progress callback, when one is set, with the info items (all zero: there is no
   optimiser); a nonzero answer stops the write. */
static int progress(task *t, int32_t code)
{
  double dinf[NUM_DINF] = { 0 };
  int32_t iinf[NUM_IINF] = { 0 };
  int64_t liinf[NUM_LIINF] = { 0 };
  if (!t->cbfunc || !t->cbfunc(t, t->cbhandle, code, dinf, iinf, liinf)) return 0;
  task_fail(t, RES_TRM_USER_CALLBACK, "writedatahandle: the callback stopped the write.");
  return 1;
}

int32_t MSK_XX_writedatahandle(task *t, write_fn func, void *handle, int32_t format, int32_t compress)
{
  if (format != DATAFORMAT_LP || compress != COMPRESS_NONE)
    return task_fail(t, RES_ERR_IN_ARGUMENT, "writedatahandle: format %d with compression %d; only the LP format (%d) without compression (%d) is written.",
                     format, compress, DATAFORMAT_LP, COMPRESS_NONE);
  CHK(progress(t, CB_BEGIN_WRITE));
  vec b = VEC(char);
  lp_text(t, &b);
  size_t n = func(handle, b.p, b.n);
  int64_t len = b.n;
  free(b.p);
  if (n != (size_t)len) return task_fail(t, RES_ERR_FILE_WRITE, "writedatahandle: %zu of %lld bytes written.", n, (long long)len);
  CHK(progress(t, CB_END_WRITE));
  return RES_OK;
}
