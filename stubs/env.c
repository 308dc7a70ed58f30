/* Stand-in for the native optimisation library that evnerel's Env and Task call through
   P/Invoke; it is built under the library name of the [DllImport]s in src/Env.cs. It keeps each
   environment's stream links and licence settings, and refuses every licence request: the
   optimiser itself is not rebuilt. */
#include <stdarg.h>
#include <stdlib.h>
#include <string.h>
#include "stub.h"

static env global_env;

env *env_of(void *h) { return h ? (env *)h : &global_env; }

void env_msg(env *e, int32_t which, const char *fmt, ...)
{
  char buf[4096];
  va_list ap;
  va_start(ap, fmt);
  vsnprintf(buf, sizeof buf, fmt, ap);
  va_end(ap);
  if (e->func[which]) e->func[which](e->handle[which], buf);
  if (e->file[which]) { fputs(buf, e->file[which]); fflush(e->file[which]); }
}

int32_t MSK_XX_makeenv(void **out, const char *dbgfile)
{
  (void)dbgfile;
  *out = calloc(1, sizeof(env));
  return RES_OK;
}

int32_t MSK_XX_deleteenv(void **h)
{
  env *e = (env *)*h;
  if (e) {
    for (int i = 0; i < 4; i++) if (e->file[i]) fclose(e->file[i]);
    free(e->licpath);
    free(e);
  }
  *h = NULL;
  return RES_OK;
}

void MSK_XX_freeenv(void *h, void *mem) { (void)h; free(mem); }

int32_t MSK_XX_linkfunctoenvstream(void *h, int32_t which, void *handle, stream_fn func)
{
  env *e = env_of(h);
  e->func[which] = func;
  e->handle[which] = handle;
  return RES_OK;
}

int32_t MSK_XX_unlinkfuncfromenvstream(void *h, int32_t which)
{
  env *e = env_of(h);
  e->func[which] = NULL;
  e->handle[which] = NULL;
  return RES_OK;
}

int32_t MSK_XX_linkfiletoenvstream(void *h, int32_t which, const char *filename, int32_t append)
{
  env *e = env_of(h);
  if (which < 0 || which > 3) {
    env_msg(e, 2, "linkfiletoenvstream: stream %d is not a streamtype (0 to 3).\n", which);
    return RES_ERR_IN_ARGUMENT;
  }
  FILE *f = fopen(filename, append ? "a" : "w");
  if (!f) return RES_ERR_FILE_OPEN;
  if (e->file[which]) fclose(e->file[which]);
  e->file[which] = f;
  return RES_OK;
}

int32_t MSK_XX_getversion(int32_t *major, int32_t *minor, int32_t *revision)
{
  *major = 12; *minor = 0; *revision = 0;
  return RES_OK;
}

int32_t MSK_XX_getbuildinfo(char *buildstate, char *builddate)
{
  strcpy(buildstate, "stand-in");
  strcpy(builddate, __DATE__);
  return RES_OK;
}

int32_t MSK_XX_echointro(void *h, int32_t longver)
{
  env *e = env_of(h);
  env_msg(e, 0, "evnerel native stand-in, version 12.0.0\n");
  if (longver) env_msg(e, 0, "Stand-in library: keeps problem data, grants no licence, has no optimiser.\n");
  return RES_OK;
}

static const struct { int32_t code; const char *name, *text; } codes[] = {
  { RES_OK, "MSK_RES_OK", "No error occurred." },
  { RES_ERR_LICENSE, "MSK_RES_ERR_LICENSE", "Invalid license." },
  { RES_ERR_FILE_OPEN, "MSK_RES_ERR_FILE_OPEN", "An error occurred while opening a file." },
  { RES_ERR_FILE_WRITE, "MSK_RES_ERR_FILE_WRITE", "An error occurred while writing a file." },
  { RES_ERR_IN_ARGUMENT, "MSK_RES_ERR_IN_ARGUMENT", "A function argument is incorrect." },
  { RES_ERR_INDEX_IS_TOO_SMALL, "MSK_RES_ERR_INDEX_IS_TOO_SMALL", "An index in an argument is too small." },
  { RES_ERR_INDEX_IS_TOO_LARGE, "MSK_RES_ERR_INDEX_IS_TOO_LARGE", "An index in an argument is too large." },
  { RES_ERR_PARAM_NAME, "MSK_RES_ERR_PARAM_NAME", "The parameter name is not correct." },
  { RES_ERR_PARAM_VALUE_STR, "MSK_RES_ERR_PARAM_VALUE_STR", "The parameter value string is incorrect." },
  { RES_ERR_MAXNUMCON, "MSK_RES_ERR_MAXNUMCON", "The maximum number of constraints is below the number of constraints." },
  { RES_ERR_MAXNUMVAR, "MSK_RES_ERR_MAXNUMVAR", "The maximum number of variables is below the number of variables." },
  { RES_ERR_MAXNUMANZ, "MSK_RES_ERR_MAXNUMANZ", "The maximum number of nonzeros in A is below the number of nonzeros." },
  { RES_ERR_TOO_SMALL_MAXNUMANZ, "MSK_RES_ERR_TOO_SMALL_MAXNUMANZ", "The maximum number of nonzeros is below the number of nonzeros to return." },
  { RES_ERR_NEGATIVE_APPEND, "MSK_RES_ERR_NEGATIVE_APPEND", "A negative number of items cannot be appended." },
  { RES_ERR_UNDEF_SOLUTION, "MSK_RES_ERR_UNDEF_SOLUTION", "The requested solution is not defined." },
  { RES_ERR_NONCONVEX, "MSK_RES_ERR_NONCONVEX", "The problem is not convex: a symmetric matrix is not positive definite." },
  { RES_ERR_API_INTERNAL, "MSK_RES_ERR_API_INTERNAL", "An internal error occurred in the API." },
  { RES_TRM_USER_CALLBACK, "MSK_RES_TRM_USER_CALLBACK", "The optimizer terminated due to the return of the user-defined callback function." },
};

int32_t MSK_XX_getcodedesc(int32_t code, char *symname, char *str)
{
  for (size_t i = 0; i < sizeof codes / sizeof codes[0]; i++)
    if (codes[i].code == code) {
      strcpy(symname, codes[i].name);
      strcpy(str, codes[i].text);
      return RES_OK;
    }
  return RES_ERR_IN_ARGUMENT;
}

int32_t MSK_XX_getresponseclass(int32_t r, int32_t *rc)
{
  *rc = r == 0 ? RC_OK : r < 1000 ? RC_WRN : r < 4000 ? RC_ERR : r < 5000 ? RC_TRM : RC_UNK;
  return RES_OK;
}

/* Licences: settings are stored, and every request is refused. */

static int32_t refuse(env *e, const char *what)
{
  env_msg(e, 2, "License refused (%s): this stand-in grants no license; path %s, wait %d, debug %d, code %s.\n",
          what, e->licpath ? e->licpath : "(none)", e->licwait, e->licdebug, e->hascode ? "given" : "none");
  return RES_ERR_LICENSE;
}

int32_t MSK_XX_checkoutlicense(void *h, int32_t feature)
{
  return refuse(env_of(h), feature == 0 ? "pts" : "pton");
}

int32_t MSK_XX_expirylicenses(void *h, int64_t *expiry)
{
  *expiry = 0;
  return refuse(env_of(h), "expiry");
}

int32_t MSK_XX_checkinlicense(void *h, int32_t feature) { (void)h; (void)feature; return RES_OK; }
int32_t MSK_XX_checkinall(void *h) { (void)h; return RES_OK; }
int32_t MSK_XX_resetexpirylicenses(void *h) { (void)h; return RES_OK; }
int32_t MSK_XX_licensecleanup(void) { return RES_OK; }

int32_t MSK_XX_putlicensecode(void *h, const int32_t *code)
{
  env *e = env_of(h);
  e->hascode = code != NULL;
  if (code) memcpy(e->liccode, code, sizeof e->liccode);
  return RES_OK;
}

int32_t MSK_XX_putlicensepath(void *h, const char *path)
{
  env *e = env_of(h);
  free(e->licpath);
  e->licpath = path ? strdup(path) : NULL;
  return RES_OK;
}

int32_t MSK_XX_putlicensewait(void *h, int32_t licwait) { env_of(h)->licwait = licwait; return RES_OK; }
int32_t MSK_XX_putlicensedebug(void *h, int32_t licdebug) { env_of(h)->licdebug = licdebug; return RES_OK; }

/* optimizebatch: the licence check refuses every task, so each task's termination and result codes
   are the licence code and no task is touched. */
int32_t MSK_XX_optimizebatch(void *h, int32_t israce, double maxtime, int32_t numthreads, int64_t numtask,
                             void **task, int32_t *trmcode, int32_t *rcode)
{
  (void)israce; (void)maxtime; (void)numthreads; (void)task;
  for (int64_t k = 0; k < numtask; k++) trmcode[k] = rcode[k] = refuse(env_of(h), "optimizebatch");
  return RES_OK;
}
