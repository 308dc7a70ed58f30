using System;

namespace evnerel.fusion
{
  /// <summary>Base of Model: hands the solver's log messages to the caller's log handler.</summary>
  public abstract class BaseModel
  {
    private System.IO.TextWriter LogHandler = null;

    /// <summary>Sets the writer that receives the log; null, the default, writes nothing.</summary>
    public void SetLogHandler(System.IO.TextWriter handler) { LogHandler = handler; }

    internal void WriteStream(string msg)
    {
      if (LogHandler != null)
        LogHandler.Write(msg);
    }
  }

  /// <summary>
  /// Gives variables and parameters, the leaves of expressions, and keeps the parameter values.
  /// </summary>
  public class Model : BaseModel, IDisposable
  {
    /// <summary>
    /// The model's own task. Its log stream goes to WriteStream and its progress callback is
    /// BreakCb; the task holds the stream handler weakly, so the model keeps it.
    /// </summary>
    internal readonly evnerel.Task Task = new evnerel.Task();
    private readonly LogWr LogCb;
    internal readonly BreakCallback BreakCb = new BreakCallback();

    public Model()
    {
      LogCb = new LogWr(this);
      Task.set_Stream(streamtype.log, LogCb);
      Task.set_Progress(BreakCb);
    }

    public void Dispose() { Task.Dispose(); }

    /// <summary>Sets a task parameter by its native name.</summary>
    internal void Task_put_param(string name, int value) { Task.putnaintparam(name, value); }

    /// <summary>
    /// An integer (_IPAR_) key takes the value as an int: the callers have checked that it is a
    /// whole number.
    /// </summary>
    internal void Task_put_param(string name, double value)
    {
      if (name.Contains("_IPAR_"))
        Task.putnaintparam(name, (int)value);
      else
        Task.putnadouparam(name, value);
    }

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
