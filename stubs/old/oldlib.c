/* Stand-in for the older native library that the older API (src/EvnerelCallBacks.cs and
   src/EvnerelTask.cs) calls through P/Invoke; it is built under the library name of the
   [DllImport]s in src/EvnerelTask.cs. It has only the functions those files call: it makes,
   initialises and deletes environments, makes and deletes tasks, and keeps the stream, progress,
   break, exit and nonlinear functions linked to them and each task's constraint and variable
   counts. Nothing here calls the linked functions: there is no optimiser. */
#include <stdint.h>
#include <stdlib.h>

/* Result codes; the numbers are those of reskeye in src/Enums.cs. */
enum {
  RES_OK = 0,
  RES_ERR_NULL_ENV = 1060, RES_ERR_NULL_TASK = 1061, RES_ERR_INVALID_STREAM = 1062,
  RES_ERR_NO_INIT_ENV = 1063
};

typedef int32_t (*stream_fn)(void *handle, const char *msg);

/* One environment: per streamkeye (log, msg, err, wrn) a linked function and its handle; the
   exit and break functions; whether it has been initialised. */
typedef struct oldenv {
  stream_fn func[4];
  void *handle[4];
  void (*exitfunc)(void *handle);
  void *exithandle;
  int32_t (*ctrlcfunc)(void *handle);
  void *ctrlchandle;
  int32_t initialised;
} oldenv;

/* One task: its environment, sizes and counts, stream functions, progress and nonlinear
   functions. */
typedef struct oldtask {
  oldenv *env;
  int32_t maxnumcon, maxnumvar, numcon, numvar;
  stream_fn func[4];
  void *handle[4];
  void *progressfunc, *progresshandle;
  void *nlhandle, *nlgetsp, *nlgetva;
} oldtask;

int32_t MSK_makeenv(void **env, void *usrmalloc, void *usrfree, void *usrmemlog)
{
  (void)usrmalloc; (void)usrfree; (void)usrmemlog;
  *env = calloc(1, sizeof(oldenv));
  return RES_OK;
}

int32_t MSK_initenv(void *env)
{
  if (!env) return RES_ERR_NULL_ENV;
  ((oldenv *)env)->initialised = 1;
  return RES_OK;
}

int32_t MSK_deleteenv(void **env)
{
  free(*env);
  *env = NULL;
  return RES_OK;
}

int32_t MSK_maketask(void *env, int32_t maxnumcon, int32_t maxnumvar, void **task)
{
  *task = NULL;
  if (!env) return RES_ERR_NULL_ENV;
  if (!((oldenv *)env)->initialised) return RES_ERR_NO_INIT_ENV;
  oldtask *t = calloc(1, sizeof(oldtask));
  t->env = env;
  t->maxnumcon = maxnumcon;
  t->maxnumvar = maxnumvar;
  *task = t;
  return RES_OK;
}

int32_t MSK_deletetask(void **task)
{
  free(*task);
  *task = NULL;
  return RES_OK;
}

static int32_t put_stream(stream_fn *func, void **handle, int32_t which, void *h, stream_fn f)
{
  if (which < 0 || which > 3) return RES_ERR_INVALID_STREAM;
  func[which] = f;
  handle[which] = h;
  return RES_OK;
}

int32_t MSK_linkfunctoenvstream(void *env, int32_t which, void *handle, stream_fn func)
{
  if (!env) return RES_ERR_NULL_ENV;
  return put_stream(((oldenv *)env)->func, ((oldenv *)env)->handle, which, handle, func);
}

int32_t MSK_unlinkfuncfromenvstream(void *env, int32_t which)
{
  return MSK_linkfunctoenvstream(env, which, NULL, NULL);
}

int32_t MSK_linkfunctotaskstream(void *task, int32_t which, void *handle, stream_fn func)
{
  if (!task) return RES_ERR_NULL_TASK;
  return put_stream(((oldtask *)task)->func, ((oldtask *)task)->handle, which, handle, func);
}

int32_t MSK_unlinkfuncfromtaskstream(void *task, int32_t which)
{
  return MSK_linkfunctotaskstream(task, which, NULL, NULL);
}

int32_t MSK_putexitfunc(void *env, void (*func)(void *), void *handle)
{
  if (!env) return RES_ERR_NULL_ENV;
  ((oldenv *)env)->exitfunc = func;
  ((oldenv *)env)->exithandle = handle;
  return RES_OK;
}

int32_t MSK_putctrlcfunc(void *env, int32_t (*func)(void *), void *handle)
{
  if (!env) return RES_ERR_NULL_ENV;
  ((oldenv *)env)->ctrlcfunc = func;
  ((oldenv *)env)->ctrlchandle = handle;
  return RES_OK;
}

int32_t MSK_putcallbackfunc(void *task, void *func, void *handle)
{
  if (!task) return RES_ERR_NULL_TASK;
  ((oldtask *)task)->progressfunc = func;
  ((oldtask *)task)->progresshandle = handle;
  return RES_OK;
}

int32_t MSK_putnlfunc(void *task, void *nlhandle, void *nlgetsp, void *nlgetva)
{
  if (!task) return RES_ERR_NULL_TASK;
  oldtask *t = task;
  t->nlhandle = nlhandle;
  t->nlgetsp = nlgetsp;
  t->nlgetva = nlgetva;
  return RES_OK;
}

int32_t MSK_getnumcon(void *task, int32_t *numcon)
{
  if (!task) return RES_ERR_NULL_TASK;
  *numcon = ((oldtask *)task)->numcon;
  return RES_OK;
}

int32_t MSK_getnumvar(void *task, int32_t *numvar)
{
  if (!task) return RES_ERR_NULL_TASK;
  *numvar = ((oldtask *)task)->numvar;
  return RES_OK;
}
