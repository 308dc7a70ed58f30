namespace evnerel.fusion
{
  /// <summary>
  /// An expression: a shape, the model it belongs to (or null), and an evaluation that pushes
  /// exactly one frame onto rs (see WorkStack), with ws and xs as scratch.
  /// </summary>
  public interface Expression
  {
    Model GetModel();
    int[] GetShape();
    long GetSize();
    int GetND();
    int GetDim(int d);
    void Recursive_eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval);
    Expression Pick(int[,] indexrows);
    Expression Pick(int[] indexes);
    Expression Index(int[] indexes);
    Expression Index(int i);
    Expression Slice(int[] firsta, int[] lasta);
    Expression Slice(int first, int last);
  }

  /// <summary>
  /// A parameter: an expression whose elements refer to value slots kept by its model.
  /// </summary>
  public interface Parameter : Expression
  {
    Parameter Clone(Model m);
    new Parameter Pick(int[,] midxs);
    new Parameter Pick(int[] idxs);
    new Parameter Slice(int[] astart, int[] astop);
    new Parameter Slice(int start, int stop);
    Parameter Transpose();
    Parameter Reshape(int[] dims);
    Expression AsExpr();
    int GetNumNonzero();
    bool IsSparse();
    void GetSp(long[] dest, int offset);
    void GetAllIndexes(int[] dst, int ofs);
    int GetIndex(int i);
    double[] GetValue();
    void SetValue(double value);
    void SetValue(double[] values);
    void SetValue(double[,] values2);
  }
}
