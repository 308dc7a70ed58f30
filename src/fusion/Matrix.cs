/*
 * Holds a matrix either as a full row-major value array or as sorted, merged triplets; a null Subi
 * marks the dense form. Sparse input is put in this form once, so the readers can map each triplet
 * to its row-major place with no further checks.
 */
using System;

namespace evnerel.fusion
{
  /// <summary>
  /// A matrix, dense (row-major values) or sparse (triplets sorted by row, then column).
  /// </summary>
  public class Matrix
  {
    private int Rows, Cols;
    private int[] Subi, Subj;
    private double[] Val;

    private Matrix(int rows, int cols, int[] subi, int[] subj, double[] val)
    {
      Rows = rows; Cols = cols; Subi = subi; Subj = subj; Val = val;
    }

    public static Matrix Dense(int rows, int cols, double[] data)
    {
      return new Matrix(rows, cols, null, null, (double[])data.Clone());
    }

    /// <summary>The triplets are sorted, and values at the same position are added.</summary>
    public static Matrix Sparse(int rows, int cols, int[] subi, int[] subj, double[] val)
    {
      // Each triplet becomes the key row*cols+col, computed as a long so that large matrices do
      // not overflow; sorting the keys together with the values orders them by row, then by
      // column.
      long[] key = new long[val.Length];
      double[] v = (double[])val.Clone();
      for (int k = 0; k < val.Length; ++k)
        key[k] = (long)subi[k] * cols + subj[k];
      Array.Sort(key, v);
      int n = 0;
      // Compacts in place: n counts the distinct keys, and the inner loop adds each following
      // duplicate into v[n]. Example: cols 3 and keys 5,1,5 with values 5,1,2 sort to 1,5,5 and
      // merge to keys 1,5 with values 1,7.
      for (int k = 0; k < key.Length; ++k, ++n)
      {
        key[n] = key[k]; v[n] = v[k];
        for (; k + 1 < key.Length && key[k+1] == key[n]; ++k)
          v[n] += v[k+1];
      }
      int[] i1 = new int[n], j1 = new int[n];
      for (int k = 0; k < n; ++k)
      {
        i1[k] = (int)(key[k] / cols);
        j1[k] = (int)(key[k] % cols);
      }
      Array.Resize(ref v, n);
      return new Matrix(rows, cols, i1, j1, v);
    }

    public int  NumRows()     { return Rows; }
    public int  NumColumns()  { return Cols; }
    public long NumNonzeros() { return Val.Length; }
    public bool IsSparse()    { return Subi != null; }

    public void GetDataAsTriplets(int[] subi, int[] subj, double[] val)
    {
      for (int k = 0; k < Val.Length; ++k)
      {
        subi[k] = Subi != null ? Subi[k] : k / Cols;
        subj[k] = Subj != null ? Subj[k] : k % Cols;
        val[k]  = Val[k];
      }
    }

    /// <summary>The values in row-major order.</summary>
    public double[] GetDataAsArray()
    {
      if (Subi == null)
        return (double[])Val.Clone();
      double[] a = new double[(long)Rows * Cols];
      for (int k = 0; k < Val.Length; ++k)
        a[(long)Subi[k] * Cols + Subj[k]] = Val[k];
      return a;
    }
  }
}
