/*
 * Small helpers for arrays and for building strings by chained appends, used by the expression
 * nodes to copy index arrays and to build their ToString text.
 */
using System;
using System.Text;

namespace evnerel.fusion.Utils
{
  public static class Tools
  {
    public static int[] Arraycopy(int[] a) { return (int[])a.Clone(); }

    public static void Arraycopy(long[] src, int soff, long[] dst, int doff, int n)
    {
      Array.Copy(src, soff, dst, doff, n);
    }

    /// <summary>The integers first, first+1, ..., last-1.</summary>
    public static int[] Range(int first, int last)
    {
      // When last is less than first the length is negative and the allocation throws; equal
      // bounds give an empty array.
      int[] r = new int[last - first];
      for (int i = 0; i < r.Length; ++i)
        r[i] = first + i;
      return r;
    }

    public static int[] Map(this int[] a, Func<int,int> f)
    {
      int[] r = new int[a.Length];
      for (int i = 0; i < a.Length; ++i)
        r[i] = f(a[i]);
      return r;
    }
  }

  /// <summary>Builds a string by chained appends.</summary>
  public class StringBuffer
  {
    private StringBuilder B = new StringBuilder();
    /// <summary>
    /// Returns this so that appends chain.
    /// </summary>
    public StringBuffer A(string s) { B.Append(s); return this; }
    public StringBuffer A(int i)    { B.Append(i); return this; }
    public override string ToString() { return B.ToString(); }
  }
}
