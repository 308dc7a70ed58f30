using System;

namespace evnerel.fusion
{
  /// <summary>Base of Model.</summary>
  public abstract class BaseModel { }

  /// <summary>
  /// Gives variables and parameters, the leaves of expressions, and keeps the parameter values.
  /// </summary>
  public class Model : BaseModel
  {
    /// <summary>Variable indexes start at 1: term index 0 is the constant.</summary>
    private long NumVar = 0;
    private double[] ParamValue = new double[16];
    private int NumParam = 0;

    public Variable Variable(params int[] shape)
    {
      return Variable(shape, null);
    }

    /// <summary>
    /// sparsity: the ascending row-major positions of the elements that exist, or null for all.
    /// </summary>
    public Variable Variable(int[] shape, long[] sparsity)
    {
      Variable x = new Variable(this, shape, sparsity, NumVar + 1);
      NumVar += x.NumInst();
      return x;
    }

    public Parameter Parameter(params int[] shape)
    {
      return Parameter(shape, null);
    }

    /// <summary>
    /// sparsity: the ascending row-major positions of the elements that exist, or null for all.
    /// Each element gets a value slot, initially 0.
    /// </summary>
    public Parameter Parameter(int[] shape, long[] sparsity)
    {
      int n = sparsity != null ? sparsity.Length : (int)Set.Size(shape);
      if (NumParam + n > ParamValue.Length)
        Array.Resize(ref ParamValue, Math.Max(NumParam + n, 2 * ParamValue.Length));
      int[] slots = new int[n];
      for (int i = 0; i < n; ++i)
        slots[i] = NumParam++;
      return new ParameterImpl(this, shape, sparsity, slots);
    }

    internal double[] GetParameterValue(int[] idxs)
    {
      double[] v = new double[idxs.Length];
      for (int i = 0; i < idxs.Length; ++i)
        v[i] = ParamValue[idxs[i]];
      return v;
    }

    /// <summary>Sets slot idxs[i] to values[i]; values may be longer than idxs.</summary>
    internal void SetParameterValue(int[] idxs, double[] values)
    {
      for (int i = 0; i < idxs.Length; ++i)
        ParamValue[idxs[i]] = values[i];
    }
  }
}
