/*
 * Tests Env's dense linear-algebra calls (axpy, dot, gemm, gemv, syrk, potrf, syeig, syevd) and
 * its sparse Cholesky factor and triangular solve against small results worked out by hand. Arrays
 * are updated in place and compared with Near. Each test uses its own Env, disposed at the end of
 * the method.
 */
using System;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  /* Env's linear algebra on small cases worked out by hand. Dense matrices are column-major; 99
     marks an entry outside the uplo triangle: it is never read, and only syevd writes over it. */
  public class LinalgTests
  {
    /// <summary>
    /// Lengths must match exactly; each element must then agree to within 1e-12.
    /// </summary>
    static void Near(double[] expected, double[] actual)
    {
      Assert.Equal(expected.Length, actual.Length);
      for (int i = 0; i < expected.Length; i++) Assert.Equal(expected[i], actual[i], 1e-12);
    }

    [Fact]
    public void AxpyAndDot()
    {
      using Env env = new Env();
      double[] y = { 3, 4 };
      // y is overwritten with 2*[1,2]+[3,4] = [5,8]. The dot product is 4+10+18 = 32.
      env.axpy(2, 2.0, new double[] { 1, 2 }, y);
      Near(new double[] { 5, 8 }, y);
      Assert.Equal(32.0, env.dot(3, new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }));
    }

    [Fact]
    public void GemmAndGemvWithAndWithoutTranspose()
    {
      using Env env = new Env();
      // A = [1 2 3; 4 5 6], B = [7 8; 9 10; 11 12], A*B = [58 64; 139 154].
      double[] a = { 1, 4, 2, 5, 3, 6 }, at = { 1, 2, 3, 4, 5, 6 }, b = { 7, 9, 11, 8, 10, 12 };
      double[] c = { 1, 1, 1, 1 };
      // With beta 1, the ones in c are added to A*B, giving 59, 140, 65 and 155 in column order.
      env.gemm(transpose.no, transpose.no, 2, 2, 3, 1.0, a, b, 1.0, c);
      Near(new double[] { 59, 140, 65, 155 }, c);
      // at is A^T stored column-major, so transposing it gives A again. With alpha 2 and beta 0
      // the old c is discarded, giving 2*A*B.
      env.gemm(transpose.yes, transpose.no, 2, 2, 3, 2.0, at, b, 0.0, c);
      Near(new double[] { 116, 278, 128, 308 }, c);

      double[] y = { 1, 1 };
      // Adding A*(1,1,1) = (6,15) to y = (1,1) gives (7,16). The transposed call gives A^T*(1,1) =
      // (5,7,9).
      env.gemv(transpose.no, 2, 3, 1.0, a, new double[] { 1, 1, 1 }, 1.0, y);
      Near(new double[] { 7, 16 }, y);
      y = new double[3];
      env.gemv(transpose.yes, 2, 3, 1.0, a, new double[] { 1, 1 }, 0.0, y);
      Near(new double[] { 5, 7, 9 }, y);
    }

    [Fact]
    public void SyrkWritesOnlyItsTriangle()
    {
      using Env env = new Env();
      double[] a = { 1, 3, 2, 4 };   // [1 2; 3 4]
      double[] c = { 0, 0, 99, 0 };
      env.syrk(uplo.lo, transpose.no, 2, 2, 1.0, a, 0.0, c);    // A*A^T = [5 11; 11 25]
      Near(new double[] { 5, 11, 99, 25 }, c);
      c = new double[] { 1, 99, 1, 1 };
      // With beta 1, the upper triangle becomes 1 plus A^T*A: 11, 15 and 21. The lower entry keeps
      // its 99.
      env.syrk(uplo.up, transpose.yes, 2, 2, 1.0, a, 1.0, c);   // A^T*A = [10 14; 14 20]
      Near(new double[] { 11, 99, 15, 21 }, c);
    }

    [Fact]
    public void PotrfFactorsTheChosenTriangleAndRefusesAnIndefiniteMatrix()
    {
      using Env env = new Env();
      double[] a = { 4, 2, 99, 10 };  // [4 2; 2 10] = L*L^T with L = [2 0; 1 3]
      // The factor overwrites the chosen triangle in place, and the 99 on the other side stays as
      // it was.
      env.potrf(uplo.lo, 2, a);
      Near(new double[] { 2, 1, 99, 3 }, a);
      a = new double[] { 4, 99, 2, 10 };
      env.potrf(uplo.up, 2, a);
      Near(new double[] { 2, 99, 1, 3 }, a);

      // [1 2; 2 1] has a negative eigenvalue, so the factorization fails with err_nonconvex.
      Error e = Assert.Throws<Error>(() => env.potrf(uplo.lo, 2, new double[] { 1, 2, 2, 1 }));
      Assert.Equal(rescode.err_nonconvex, e.Code);
    }

    [Fact]
    public void SyeigAndSyevdGiveAscendingEigenvalues()
    {
      using Env env = new Env();
      // [2 1; 1 2] has eigenvalues 1 and 3, eigenvectors (1,-1) and (1,1) over sqrt 2.
      double[] a = { 2, 99, 1, 2 };
      // syeig returns the eigenvalues or fills w, and a keeps its values afterwards.
      Near(new double[] { 1, 3 }, env.syeig(uplo.up, 2, a));
      double[] w = new double[2];
      env.syeig(uplo.up, 2, a, w);
      Near(new double[] { 1, 3 }, w);
      Near(new double[] { 2, 99, 1, 2 }, a);

      a = new double[] { 2, 1, 99, 2 };
      // syevd overwrites a with the eigenvectors as columns. Their signs are not fixed, so the
      // test checks magnitudes and then opposite signs in the first column and equal signs in the
      // second.
      Near(new double[] { 1, 3 }, env.syevd(uplo.lo, 2, a));
      double s = Math.Sqrt(0.5);
      Near(new double[] { s, s, s, s }, Array.ConvertAll(a, Math.Abs));
      Assert.True(a[0] * a[1] < 0 && a[2] * a[3] > 0);
    }

    [Fact]
    public void SparseCholeskyFactorSolvesTheSystem()
    {
      using Env env = new Env();
      // A = [4 2 0; 2 10 3; 0 3 5] = L*L^T with L = [2 0 0; 1 3 0; 0 1 2], lower triangle by columns.
      var (perm, diag, lnzc, lptrc, len, lsubc, lvalc) = env.computesparsecholesky(1, 0, 1e-10,
          new int[] { 2, 2, 1 }, new long[] { 0, 2, 4 }, new int[] { 0, 1, 1, 2, 2 }, new double[] { 4, 2, 10, 3, 5 });
      // The identity permutation and all-zero diag mean no reordering and no pivot change. lnzc,
      // lptrc and lsubc describe L column by column, and lvalc holds 2,1 | 3,1 | 2.
      Assert.Equal(new[] { 0, 1, 2 }, perm);
      Near(new double[] { 0, 0, 0 }, diag);
      Assert.Equal(new[] { 2, 2, 1 }, lnzc);
      Assert.Equal(new long[] { 0, 2, 4 }, lptrc);
      Assert.Equal(5, len);
      Assert.Equal(new[] { 0, 1, 1, 2, 2 }, lsubc);
      Near(new double[] { 2, 1, 3, 1, 2 }, lvalc);

      double[] b = { 6, 15, 8 };   // A * (1,1,1)
      env.sparsetriangularsolvedense(transpose.no, lnzc, lptrc, lsubc, lvalc, b);
      // The forward solve L*y = b gives y0 = 6/2 = 3, y1 = (15-3)/3 = 4 and y2 = (8-4)/2 = 2,
      // written into b.
      Near(new double[] { 3, 4, 2 }, b);
      env.sparsetriangularsolvedense(transpose.yes, lnzc, lptrc, lsubc, lvalc, b);
      // Solving L^T*x = y brings back (1,1,1). A right-hand side whose length does not match the
      // factor is refused.
      Near(new double[] { 1, 1, 1 }, b);
      Assert.Throws<ArrayLengthException>(() =>
        env.sparsetriangularsolvedense(transpose.no, lnzc, lptrc, lsubc, lvalc, new double[2]));

      // [4 2; 2 1] leaves a zero pivot, raised to tolsingular 0.25: L = [2 0; 1 0.5].
      (perm, diag, lnzc, lptrc, len, lsubc, lvalc) = env.computesparsecholesky(1, 0, 0.25,
          new int[] { 2, 1 }, new long[] { 0, 2 }, new int[] { 0, 1, 1 }, new double[] { 4, 2, 1 });
      // diag is 0 for the first pivot, which was left alone, and 0.25 for the raised second one.
      Near(new double[] { 0, 0.25 }, diag);
      Near(new double[] { 2, 1, 0.5 }, lvalc);
    }
  }
}
