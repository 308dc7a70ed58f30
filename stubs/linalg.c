/* Stand-in for the native library's dense and sparse linear algebra behind evnerel's Env (axpy,
   dot, gemm, gemv, syrk, potrf, syeig, syevd, computesparsecholesky, sparsetriangularsolvedense).
   Dense matrices are flat arrays in column-major order: entry (i,j) of an m-row matrix is at
   i + j*m. The dense routines hand on to the system BLAS (through its C interface) and LAPACK;
   uplo lo/up and transpose no/yes are 0/1, and only the uplo triangle is read and written.
   Sparse lower-triangular matrices are in compressed columns: column j has nzc[j] entries from
   ptrc[j] on, with row subscripts in subc and values in valc.
   computesparsecholesky gathers the lower triangle into a dense matrix and factors it by columns
   in the natural order (perm[j] = j; numthreads and ordermethod are not used). A pivot below
   tolsingular is raised to tolsingular and the amount added is kept in diag[j], so that
   L*L^T = A + Diag(diag); a pivot that is then not positive fails with RES_ERR_NONCONVEX. */
#include <math.h>
#include <stdlib.h>
#include <cblas.h>
#include "stub.h"

void dpotrf_(const char *uplo, const int *n, double *a, const int *lda, int *info, size_t);
void dsyevd_(const char *jobz, const char *uplo, const int *n, double *a, const int *lda, double *w,
             double *work, const int *lwork, int *iwork, const int *liwork, int *info, size_t, size_t);

#define LD(x) ((x) > 1 ? (x) : 1)
#define UPLO(u) ((u) ? CblasUpper : CblasLower)
#define TRANS(t) ((t) ? CblasTrans : CblasNoTrans)

int32_t MSK_XX_axpy(void *h, int32_t n, double alpha, const double *x, double *y)
{
  (void)h;
  cblas_daxpy(n, alpha, x, 1, y, 1);
  return RES_OK;
}

int32_t MSK_XX_dot(void *h, int32_t n, const double *x, const double *y, double *xty)
{
  (void)h;
  *xty = cblas_ddot(n, x, 1, y, 1);
  return RES_OK;
}

/* C = alpha*op(A)*op(B) + beta*C with op(A) m-by-k, op(B) k-by-n and C m-by-n. */
int32_t MSK_XX_gemm(void *h, int32_t transa, int32_t transb, int32_t m, int32_t n, int32_t k,
                    double alpha, const double *a, const double *b, double beta, double *c)
{
  (void)h;
  cblas_dgemm(CblasColMajor, TRANS(transa), TRANS(transb), m, n, k, alpha, a, LD(transa ? k : m),
              b, LD(transb ? n : k), beta, c, LD(m));
  return RES_OK;
}

/* y = alpha*op(A)*x + beta*y with A m-by-n. */
int32_t MSK_XX_gemv(void *h, int32_t transa, int32_t m, int32_t n, double alpha, const double *a,
                    const double *x, double beta, double *y)
{
  (void)h;
  cblas_dgemv(CblasColMajor, TRANS(transa), m, n, alpha, a, LD(m), x, 1, beta, y, 1);
  return RES_OK;
}

/* C = alpha*A*A^T + beta*C with A n-by-k (trans no), or alpha*A^T*A + beta*C with A k-by-n. */
int32_t MSK_XX_syrk(void *h, int32_t uplo, int32_t trans, int32_t n, int32_t k, double alpha,
                    const double *a, double beta, double *c)
{
  (void)h;
  cblas_dsyrk(CblasColMajor, UPLO(uplo), TRANS(trans), n, k, alpha, a, LD(trans ? k : n), beta, c, LD(n));
  return RES_OK;
}

/* A = L*L^T (lo) or U^T*U (up), the factor written over the uplo triangle. */
int32_t MSK_XX_potrf(void *h, int32_t uplo, int32_t n, double *a)
{
  int ld = LD(n), info;
  (void)h;
  dpotrf_(uplo ? "U" : "L", &n, a, &ld, &info, 1);
  return info ? RES_ERR_NONCONVEX : RES_OK;
}

/* Eigenvalues in ascending order into w; with jobz "V" the eigenvectors (columns) over a. */
static int32_t eig(const char *jobz, int32_t uplo, int32_t n, double *a, double *w)
{
  int ld = LD(n), lwork = 1 + 6 * n + 2 * n * n, liwork = 3 + 5 * n, info;
  double *work = malloc(lwork * sizeof *work);
  int *iwork = malloc(liwork * sizeof *iwork);
  dsyevd_(jobz, uplo ? "U" : "L", &n, a, &ld, w, work, &lwork, iwork, &liwork, &info, 1, 1);
  free(work);
  free(iwork);
  return info ? RES_ERR_API_INTERNAL : RES_OK;
}

int32_t MSK_XX_syeig(void *h, int32_t uplo, int32_t n, const double *a, double *w)
{
  double *copy = malloc((size_t)n * n * sizeof *copy + 1);
  (void)h;
  for (size_t i = 0; i < (size_t)n * n; i++) copy[i] = a[i];
  int32_t r = eig("N", uplo, n, copy, w);
  free(copy);
  return r;
}

int32_t MSK_XX_syevd(void *h, int32_t uplo, int32_t n, double *a, double *w)
{
  (void)h;
  return eig("V", uplo, n, a, w);
}

int32_t MSK_XX_computesparsecholesky(void *h, int32_t numthreads, int32_t ordermethod, double tolsingular,
    int32_t n, const int32_t *anzc, const int64_t *aptrc, const int32_t *asubc, const double *avalc,
    int32_t **perm, double **diag, int32_t **lnzc, int64_t **lptrc, int64_t *lensubnval,
    int32_t **lsubc, double **lvalc)
{
  double *l = calloc((size_t)n * n + 1, sizeof *l), *dg = calloc((size_t)n + 1, sizeof *dg);
  int64_t nz = 0;
  (void)h; (void)numthreads; (void)ordermethod;
  for (int32_t j = 0; j < n; j++)
    for (int64_t p = aptrc[j]; p < aptrc[j] + anzc[j]; p++)
      if (asubc[p] >= j) l[asubc[p] + (size_t)j * n] = avalc[p];
  for (int32_t j = 0; j < n; j++) {           /* column j of L from the columns left of it */
    double *cj = l + (size_t)j * n;
    for (int32_t k = 0; k < j; k++)
      for (int32_t i = j; i < n; i++) cj[i] -= l[i + (size_t)k * n] * l[j + (size_t)k * n];
    if (cj[j] < tolsingular) { dg[j] = tolsingular - cj[j]; cj[j] = tolsingular; }
    if (!(cj[j] > 0)) { free(l); free(dg); return RES_ERR_NONCONVEX; }
    cj[j] = sqrt(cj[j]);
    for (int32_t i = j + 1; i < n; i++) cj[i] /= cj[j];
    for (int32_t i = j; i < n; i++) nz += cj[i] != 0;
  }
  *perm = malloc(n * sizeof **perm + 1); *lnzc = malloc(n * sizeof **lnzc + 1);
  *lptrc = malloc(n * sizeof **lptrc + 1); *diag = dg; *lensubnval = nz;
  *lsubc = malloc(nz * sizeof **lsubc + 1); *lvalc = malloc(nz * sizeof **lvalc + 1);
  nz = 0;
  for (int32_t j = 0; j < n; j++) {
    (*perm)[j] = j; (*lptrc)[j] = nz;
    for (int32_t i = j; i < n; i++)
      if (l[i + (size_t)j * n] != 0) { (*lsubc)[nz] = i; (*lvalc)[nz++] = l[i + (size_t)j * n]; }
    (*lnzc)[j] = (int32_t)(nz - (*lptrc)[j]);
  }
  free(l);
  return RES_OK;
}

/* b = L^-1 b (transposed no) or L^-T b (yes), for a lower-triangular L in compressed columns. */
int32_t MSK_XX_sparsetriangularsolvedense(void *h, int32_t transposed, int32_t n, const int32_t *lnzc,
    const int64_t *lptrc, int64_t lensubnval, const int32_t *lsubc, const double *lvalc, double *b)
{
  (void)h; (void)lensubnval;
  for (int32_t s = 0; s < n; s++) {
    int32_t j = transposed ? n - 1 - s : s;
    double d = 0, t = b[j];
    for (int64_t p = lptrc[j]; p < lptrc[j] + lnzc[j]; p++)
      if (lsubc[p] == j) d = lvalc[p];
      else if (transposed && lsubc[p] > j) t -= lvalc[p] * b[lsubc[p]];
    b[j] = t / d;
    if (!transposed)
      for (int64_t p = lptrc[j]; p < lptrc[j] + lnzc[j]; p++)
        if (lsubc[p] > j) b[lsubc[p]] -= lvalc[p] * b[j];
  }
  return RES_OK;
}
