using System;

namespace evnerel.fusion
{
  public static class Set
  {
    /// <summary>The number of elements of a shape; the empty shape has one.</summary>
    public static long Size(int[] shape)
    {
      long s = 1;
      foreach (int d in shape)
        s *= d;
      return s;
    }
  }

  public static class CommonTools
  {
    /// <summary>The position of key in the ascending array a, or a negative number if absent.</summary>
    public static int BinarySearch(long[] a, long key) { return Array.BinarySearch(a, key); }
  }

  /// <summary>
  /// Code atoms of a term: PARAM pushes the value of the parameter slot in its constant, MUL
  /// multiplies by its constant, POS closes the term.
  /// </summary>
  public enum Opr { PARAM = 1, MUL = 2, POS = 5 }
}
