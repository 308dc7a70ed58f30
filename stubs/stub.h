/* Shared declarations of the stand-in for the native optimisation library (see env.c). */
#ifndef STUB_H
#define STUB_H

#include <stdint.h>
#include <stdio.h>

/* Result codes; the numbers are those of rescode in src/Constants.cs. Classes by range: 0 ok,
   1..999 wrn, 1000..3999 err, 4000..4999 trm. */
enum {
  RES_OK = 0,
  RES_ERR_LICENSE = 1000, RES_ERR_FILE_OPEN = 1052, RES_ERR_FILE_WRITE = 1054, RES_ERR_IN_ARGUMENT = 1200,
  RES_ERR_INDEX_IS_TOO_SMALL = 1203, RES_ERR_INDEX_IS_TOO_LARGE = 1204, RES_ERR_PARAM_NAME = 1205,
  RES_ERR_PARAM_VALUE_STR = 1217, RES_ERR_MAXNUMCON = 1240, RES_ERR_MAXNUMVAR = 1241, RES_ERR_MAXNUMANZ = 1242,
  RES_ERR_TOO_SMALL_MAXNUMANZ = 1252, RES_ERR_NEGATIVE_APPEND = 1264, RES_ERR_UNDEF_SOLUTION = 1265,
  RES_ERR_API_INTERNAL = 3005,
  RES_TRM_USER_CALLBACK = 4007
};

/* rescodetype */
enum { RC_OK, RC_WRN, RC_TRM, RC_ERR, RC_UNK };

typedef void (*stream_fn)(void *handle, const char *msg);

/* One environment: per streamtype (log, msg, err, wrn) a linked function and a linked file, and
   the licence settings it was given. */
typedef struct env {
  stream_fn func[4];
  void *handle[4];
  FILE *file[4];
  int32_t licwait, licdebug, hascode;
  int32_t liccode[21];
  char *licpath;
} env;

/* The environment a handle stands for; NULL is the global environment. */
env *env_of(void *h);
/* Writes a formatted message to one stream of an environment: its function and its file. */
void env_msg(env *e, int32_t which, const char *fmt, ...);

#endif
