/* Task part of the stand-in for the native optimisation library: creation, cloning, deletion,
   the last error, the response function and the task streams. */
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include "task.h"

#define NVEC(t) (sizeof (t)->v / sizeof(vec))

void vec_resize(vec *v, int64_t n)
{
  if (n > v->cap) {
    int64_t cap = v->cap ? v->cap : 4;
    while (cap < n) cap *= 2;
    v->p = realloc(v->p, cap * v->size);
    memset((char *)v->p + v->cap * v->size, 0, (cap - v->cap) * v->size);
    v->cap = cap;
  }
  if (v->strs)
    for (int64_t k = n; k < v->n; k++) { free(AT(*v, char *, k)); AT(*v, char *, k) = NULL; }
  else if (n < v->n)
    memset((char *)v->p + n * v->size, 0, (v->n - n) * v->size);
  v->n = n;
}

static void vec_copy(vec *dst, const vec *src)
{
  *dst = (vec){ .size = src->size, .strs = src->strs };
  vec_resize(dst, src->n);
  if (src->n) memcpy(dst->p, src->p, src->n * src->size);
  if (src->strs)
    for (int64_t k = 0; k < src->n; k++)
      if (AT(*src, char *, k)) AT(*dst, char *, k) = strdup(AT(*src, char *, k));
}

int32_t task_fail(task *t, int32_t r, const char *fmt, ...)
{
  char buf[1024];
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(buf, sizeof buf, fmt, ap);
  va_end(ap);
  t->lastres = r;
  free(t->lastmsg);
  t->lastmsg = strdup(buf);
  return t->ans = t->respfunc ? t->respfunc(t->resphandle, r, buf) : r;
}

int chk_range(task *t, const char *fn, const char *what, int64_t first, int64_t last, int64_t n)
{
  if (first >= 0 && first <= last && last <= n) return 0;
  int32_t r = first < 0 ? RES_ERR_INDEX_IS_TOO_SMALL : RES_ERR_INDEX_IS_TOO_LARGE;
  if (last == first + 1)
    task_fail(t, r, "%s: %s index %lld is out of range [0,%lld).", fn, what, (long long)first, (long long)n);
  else
    task_fail(t, r, "%s: %s range [%lld,%lld) is out of range [0,%lld).", fn, what, (long long)first, (long long)last, (long long)n);
  return 1;
}

int chk_list(task *t, const char *fn, const char *what, int64_t num, const int32_t *sub, int64_t n)
{
  for (int64_t k = 0; k < num; k++)
    if (chk_range(t, fn, what, sub[k], sub[k] + 1, n)) return 1;
  return 0;
}

int chk_append(task *t, const char *fn, int64_t num)
{
  if (num >= 0) return 0;
  task_fail(t, RES_ERR_NEGATIVE_APPEND, "%s: cannot append %lld items.", fn, (long long)num);
  return 1;
}

int chk_stream(task *t, const char *fn, int32_t which)
{
  if (which >= 0 && which < 4) return 0;
  task_fail(t, RES_ERR_IN_ARGUMENT, "%s: stream %d is not a streamtype (0 to 3).", fn, which);
  return 1;
}

void task_msg(task *t, int32_t which, const char *fmt, ...)
{
  char buf[4096];
  va_list ap;
  if (!t->func[which]) return;
  va_start(ap, fmt);
  vsnprintf(buf, sizeof buf, fmt, ap);
  va_end(ap);
  t->func[which](t->handle[which], buf);
}

int32_t MSK_XX_maketask(void *env, int32_t maxnumcon, int32_t maxnumvar, void **out)
{
  task *t = calloc(1, sizeof(task));
  (void)env;
  t->s.maxnum[MAX_CON] = maxnumcon;
  t->s.maxnum[MAX_VAR] = maxnumvar;
  t->v.conbk = t->v.varbk = VEC(int32_t);
  t->v.conbl = t->v.conbu = t->v.varbl = t->v.varbu = t->v.c = t->v.dpar = VEC(double);
  t->v.conname = t->v.spar = STRVEC;
  t->v.a = VEC(aent);
  t->v.objname = t->v.optserverhost = VEC(char);
  taskdata_init(t);
  sol_init(t);
  t->v.ipar = VEC(int64_t);
  vec_resize(&t->v.ipar, param_count(0));
  vec_resize(&t->v.dpar, param_count(1));
  vec_resize(&t->v.spar, param_count(2));
  *out = t;
  return RES_OK;
}

int32_t MSK_XX_clonetask(void *h, void **out)
{
  task *t = h, *c = calloc(1, sizeof(task));
  c->s = t->s;
  for (size_t k = 0; k < NVEC(t); k++) vec_copy(&((vec *)&c->v)[k], &((vec *)&t->v)[k]);
  *out = c;
  return RES_OK;
}

int32_t MSK_XX_deletetask(void **h)
{
  task *t = *h;
  if (t) {
    for (size_t k = 0; k < NVEC(t); k++) { vec_resize(&((vec *)&t->v)[k], 0); free(((vec *)&t->v)[k].p); }
    free(t->lastmsg);
    free(t);
  }
  *h = NULL;
  return RES_OK;
}

int32_t MSK_XX_getlasterror64(void *h, int32_t *lastres, uint64_t sizelastmsg, uint64_t *lastmsglen, char *lastmsg)
{
  task *t = h;
  if (!t) return RES_ERR_IN_ARGUMENT;
  const char *m = t->lastmsg ? t->lastmsg : "";
  *lastres = t->lastres;
  *lastmsglen = strlen(m);
  if (lastmsg && sizelastmsg) {
    size_t k = strlen(m) < sizelastmsg - 1 ? strlen(m) : sizelastmsg - 1;
    memcpy(lastmsg, m, k);
    lastmsg[k] = 0;
  }
  return RES_OK;
}

int32_t MSK_XX_linkfunctotaskstream(void *h, int32_t which, void *handle, stream_fn func)
{
  task *t = h;
  t->func[which] = func;
  t->handle[which] = handle;
  return RES_OK;
}

int32_t MSK_XX_unlinkfuncfromtaskstream(void *h, int32_t which)
{
  task *t = h;
  t->func[which] = NULL;
  t->handle[which] = NULL;
  return RES_OK;
}

int32_t MSK_XX_putresponsefunc(void *h, response_fn func, void *handle)
{
  task *t = h;
  t->respfunc = func;
  t->resphandle = handle;
  return RES_OK;
}

int32_t MSK_XX_putcallbackfunc(void *h, progress_fn func, void *handle)
{
  task *t = h;
  t->cbfunc = func;
  t->cbhandle = handle;
  return RES_OK;
}
