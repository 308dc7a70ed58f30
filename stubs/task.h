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
enum { NUM_DINF = 136, NUM_IINF = 169, NUM_LIINF = 28 };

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
    /* Solution slots (soltype order itr, bas, itg): nonzero once a put has defined the slot; see
       chk_sol. */
    int32_t soldef[3];
  } s;
  /* Array problem data: every member is a vec, deep-copied by clonetask and freed by deletetask.
     Later parts (quadratic terms, cones, domains, AFEs, ACCs, DJCs, semidefinite and solution
     data) add their vecs here and set their element sizes in maketask. */
  struct {
    vec conbk, conbl, conbu, conname;   /* per constraint: int32_t, double, double, string */
    vec varbk, varbl, varbu, c;         /* per variable: int32_t, double, double, double */
    vec a;                              /* aent, sorted by (i, j) */
    vec objname, optserverhost;         /* char, without the NUL (empty: none) */
    vec ipar, dpar, spar;               /* int64_t, double, string; by enum index */
    /* Quadratic, conic, affine and semidefinite data (taskdata.c). Sorted vecs are kept in key
       order without duplicates. The pools (conesub, domalpha, barterm, symment, djc*) only grow:
       putcone, putdjc and the bar puts write a fresh slice at the end and point their item at it,
       so a replaced slice stays unused. All of it is deep-copied by clonetask (vec_copy) and freed
       by deletetask like the vecs above; nothing in it points outside the task. */
    vec qobj;               /* qent with k = -1, sorted by (i, j): lower triangle of Q^o (i >= j) */
    vec qcon;               /* qent sorted by (k, i, j): lower triangles of the Q^k */
    vec cone, conesub, conename;  /* per cone: cone, members int32_t (variable indexes), string */
    vec dom, domalpha, domname;   /* per domain: dom, alpha double, string */
    vec afeg;               /* per AFE: g, double; the number of AFEs is afeg.n */
    vec afef;               /* fent sorted by (i, j): the nonzeros of F */
    vec barf;               /* barent sorted by (i = AFE, j = barvar): the nonzero entries of barF */
    vec acc, accafe, accb, accname;  /* per ACC: acc, string; per ACC row: AFE int64_t, b double */
    vec djc, djcdom, djcafe, djcb, djcterm, djcname;  /* per DJC: djc, string; pools: domain
                               int64_t, AFE int64_t, b double, term size int64_t */
    vec bardim, barvarname;  /* per barvar: dimension int32_t, string */
    vec symmat, symment;     /* per symmetric matrix: symmat; pool of ment (lower triangle) */
    vec barterm;             /* pool of barterm for barf, barc and bara */
    vec barc;                /* barent sorted by j (i = 0): barC_j */
    vec bara;                /* barent sorted by (i = constraint, j = barvar): barA_ij */
    vec barx[3], bars[3];    /* per solution slot: every barvar's packed lower triangle, double,
                               column by column, barvar j from barvar_off(t, j); always sized */
    /* Solutions (solution.c), one per soltype: itr, bas, itg, defined as s.soldef tells. The
       vecs are sized to the task's current counts each time the solution is used: skc, xc, y,
       slc, suc per constraint, skx, xx, slx, sux, snx per variable, skn per cone (int32_t keys,
       double values), doty per ACC row. */
    struct sol { vec skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx, doty; } sol[3];
  } v;
} task;

/* One entry of A. */
typedef struct aent { int32_t i, j; double v; } aent;

/* Items of the quadratic, conic, affine and semidefinite data (see the vecs above). */
typedef struct qent { int32_t k, i, j; double v; } qent;             /* Q^k_ij (k = -1: Q^o) */
typedef struct cone { int32_t ct; double par; int64_t ptr, n; } cone;  /* conetype, parameter,
                                                                         members conesub[ptr, ptr+n) */
typedef struct dom { int32_t type; int64_t n, nleft, ptr; } dom;     /* DOM_*, dimension; power
                                                  cones: alpha = domalpha[ptr, ptr+nleft), as given */
typedef struct fent { int64_t i; int32_t j; double v; } fent;        /* F_ij: AFE i, variable j */
typedef struct barterm { int64_t mat; double w; } barterm;          /* w times symmetric matrix mat */
typedef struct barent { int64_t i; int32_t j; int64_t ptr, n; } barent;  /* the sum of
                                                                   barterm[ptr, ptr+n) */
typedef struct ment { int32_t i, j; double v; } ment;               /* entry of a symmetric
                                                                       matrix, i >= j */
typedef struct symmat { int32_t dim; int64_t ptr, nz; } symmat;     /* entries symment[ptr, ptr+nz) */
typedef struct acc { int64_t dom, ptr; } acc;   /* domain; its dom.n rows are accafe/accb[ptr, ...) */
typedef struct djc { int64_t dom, ndom, afe, nafe, term, nterm; } djc;  /* slices of the pools:
   domains djcdom[dom, dom+ndom), rows djcafe/djcb[afe, afe+nafe), term sizes djcterm[term,
   term+nterm); term t takes the next djcterm[..] domains, each domain the next dom.n rows. A new
   DJC is all zero: no terms. */

/* domaintype values (as String_to_domaintype_value in src/fusion/Parameters.FormatsAndTypes.cs). */
enum { DOM_R, DOM_RZERO, DOM_RPLUS, DOM_RMINUS, DOM_QUAD, DOM_RQUAD, DOM_PEXP, DOM_DEXP, DOM_PPOW,
       DOM_DPOW, DOM_PGEO, DOM_DGEO };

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
/* chk_stream: which is a streamtype (0..3); otherwise RES_ERR_IN_ARGUMENT. */
int chk_stream(task *t, const char *fn, int32_t which);
/* Number of iparam (0), dparam (1) or sparam (2) members. */
int64_t param_count(int type);
/* The name of the k-th parameter of a type, with its prefix, into out (64 bytes suffice). */
void param_name(int type, int64_t k, char *out);

#define CHK(x) do { if (x) return t->ans; } while (0)

/* Sets the element sizes of the vecs of taskdata.c in a new task. */
void taskdata_init(task *t);
/* Offset of barvar j's packed triangle in barx/bars; j = number of barvars gives the total. */
int64_t barvar_off(const task *t, int64_t j);
/* Checks whichsol (fails and returns 1 when out of range); with put set it defines the slot,
   otherwise an undefined slot fails with RES_ERR_UNDEF_SOLUTION. 0 when it passes. */
int chk_sol(task *t, const char *fn, int32_t whichsol, int put);

/* Sets the element sizes of a new task's solution vecs (solution.c). */
void sol_init(task *t);

/* Writes a formatted message to a task stream; nothing when none is linked. */
void task_msg(task *t, int32_t which, const char *fmt, ...);

#endif
