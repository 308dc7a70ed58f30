/* Declarations of the task part of the stand-in (task.c and the files that add to it). */
#ifndef TASK_H
#define TASK_H

#include <stddef.h>
#include "stub.h"

typedef int32_t (*progress_fn)(void *task, void *handle, int32_t caller,
                               const double *dinf, const int32_t *iinf, const int64_t *liinf);
typedef int32_t (*response_fn)(void *handle, int32_t r, const char *msg);
typedef size_t (*write_fn)(void *handle, const unsigned char *buf, size_t size);

/* A growable array of n elements of size bytes each; with strs set the elements are char *
   strings that the vec owns (NULL for none). */
typedef struct vec {
  void *p;
  int64_t n, cap;
  int32_t size, strs;
} vec;

/* Lengths of the info arrays passed to the progress callback (Task's num_*infitem). */
enum { NUM_DINF = 1, NUM_IINF = 1, NUM_LIINF = 1 };

/* boundkey, objsense, dataformat and compresstype members used here, and the callbackcode values
   of begin_write and end_write (all as in src/Constants.cs). */
enum { BK_LO, BK_UP, BK_FX, BK_FR, BK_RA };
enum { SENSE_MIN, SENSE_MAX };
enum { DATAFORMAT_LP = 2, COMPRESS_NONE = 0 };
enum { CB_BEGIN_WRITE = 52, CB_END_WRITE = 110 };

/* Capacities put by putmaxnum*, indexed as here. */
enum { MAX_CON, MAX_VAR, MAX_ANZ, MAX_CONE, MAX_BARVAR, MAX_QNZ, MAX_AFE, MAX_ACC, MAX_DJC, MAX_DOMAIN, NUM_MAXNUM };

typedef struct task {
  /* Links to the caller's functions: clonetask never copies these. */
  stream_fn func[4];
  void *handle[4];
  progress_fn cbfunc;
  void *cbhandle;
  response_fn respfunc;
  void *resphandle;
  /* The last non-ok result and its message, for getlasterror64. */
  int32_t lastres;
  char *lastmsg;
  /* The answer of the response function to the last task_fail. */
  int32_t ans;
  /* Plain problem data, copied as it is by clonetask. */
  struct {
    int32_t sense;
    double cfix, tolzero;
    int64_t maxnum[NUM_MAXNUM];
  } s;
  /* Array problem data: every member is a vec, deep-copied by clonetask and freed by deletetask.
     Later parts (quadratic terms, cones, domains, AFEs, ACCs, DJCs, semidefinite and solution
     data) add their vecs here and set their element sizes in task_new. */
  struct {
    vec conbk, conbl, conbu, conname;   /* per constraint: int32_t, double, double, string */
    vec varbk, varbl, varbu, c;         /* per variable: int32_t, double, double, double */
    vec a;                              /* aent, sorted by (i, j) */
    vec objname;                        /* char, without the NUL */
    vec ipar, dpar, spar;               /* int64_t, double, string; by enum index */
    /* Solutions (solution.c), one per soltype: itr, bas, itg. sta holds the problem and solution
       status (int32_t) once the solution is defined, and is empty before; the other vecs are
       sized to the task's current counts each time the solution is used: skc, xc, y, slc, suc
       per constraint, skx, xx, slx, sux, snx per variable, skn per cone (int32_t keys, double
       values), doty per ACC row. */
    struct sol { vec sta, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx, doty; } sol[3];
  } v;
} task;

/* One entry of A. */
typedef struct aent { int32_t i, j; double v; } aent;

/* Element size of a vec of type T, and of a vec of owned strings. */
#define VEC(T) ((vec){ .size = sizeof(T) })
#define STRVEC ((vec){ .size = sizeof(char *), .strs = 1 })
#define AT(v, T, k) (((T *)(v).p)[k])

/* Grows v to n elements; new elements are zero (NULL strings). */
void vec_resize(vec *v, int64_t n);

/* Records r and its message as the task's last error, hands them to the response function when one
   is set and returns its answer (r without one). */
int32_t task_fail(task *t, int32_t r, const char *fmt, ...);
/* Each returns 0 when the check passes; otherwise it fails (task_fail, with a message naming fn
   and what) and returns 1, leaving the response function's answer in t->ans.
   chk_range: first..last-1 lies in 0..n-1 (first <= last). chk_list: each of the num indexes in
   sub does. chk_append: num is not negative. */
int chk_range(task *t, const char *fn, const char *what, int64_t first, int64_t last, int64_t n);
int chk_list(task *t, const char *fn, const char *what, int64_t num, const int32_t *sub, int64_t n);
int chk_append(task *t, const char *fn, int64_t num);
/* Number of iparam (0), dparam (1) or sparam (2) members. */
int64_t param_count(int type);
/* The name of the k-th parameter of a type, with its prefix, into out (64 bytes suffice). */
void param_name(int type, int64_t k, char *out);

#define CHK(x) do { if (x) return t->ans; } while (0)

void sol_init(task *t);
/* Writes a formatted message to a task stream; nothing when none is linked. */
void task_msg(task *t, int32_t which, const char *fmt, ...);

#endif
