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
  /* Plain problem data, copied as it is by clonetask. */
  struct {
    int32_t sense;
    double cfix, tolzero;
  } s;
  /* Array problem data: every member is a vec, deep-copied by clonetask and freed by deletetask.
     Later parts (quadratic terms, cones, domains, AFEs, ACCs, DJCs, semidefinite and solution
     data) add their vecs here. */
  struct {
    vec objname;
    /* Solutions (solution.c), one per soltype: itr, bas, itg. sta holds the problem and solution
       status (int32_t) once the solution is defined, and is empty before; the other vecs are
       sized to the task's current counts each time the solution is used: skc, xc, y, slc, suc
       per constraint, skx, xx, slx, sux, snx per variable, skn per cone (int32_t keys, double
       values), doty per ACC row. */
    struct sol { vec sta, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx, doty; } sol[3];
  } v;
} task;

/* Element size of a vec of type T, and of a vec of owned strings. */
#define VEC(T) ((vec){ .size = sizeof(T) })
#define STRVEC ((vec){ .size = sizeof(char *), .strs = 1 })
#define AT(v, T, k) (((T *)(v).p)[k])

/* Grows v to n elements; new elements are zero (NULL strings). */
void vec_resize(vec *v, int64_t n);

/* Records r and its message as the task's last error, hands them to the response function when one
   is set and returns its answer (r without one). */
int32_t task_fail(task *t, int32_t r, const char *fmt, ...);
/* Sets the element sizes of a new task's solution vecs (solution.c). */
void sol_init(task *t);
/* Writes a formatted message to a task stream; nothing when none is linked. */
void task_msg(task *t, int32_t which, const char *fmt, ...);

#endif
