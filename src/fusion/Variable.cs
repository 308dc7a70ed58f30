namespace evnerel.fusion
{
  /// <summary>
  /// A variable of a model: its elements have consecutive model indexes, starting at First.
  /// </summary>
  public class Variable : BaseExpression
  {
    /// <summary>Ascending row-major positions of the elements that exist; null when all do.</summary>
    private long[] Sp;
    private long First;

    internal Variable(Model model, int[] shape, long[] sp, long first) : base(model, shape)
    {
      Sp = sp;
      First = first;
    }

    internal int NumInst()
    {
      return Sp != null ? Sp.Length : (int)GetSize();
    }

    /// <summary>Writes the positions and the model indexes of the elements that exist.</summary>
    internal void Inst(int spoffset, long[] sp, int nidxsoffset, long[] nidxs)
    {
      for (int i = 0; i < Sp.Length; ++i)
        sp[spoffset+i] = Sp[i];
      Inst(nidxsoffset, nidxs);
    }

    internal void Inst(int nidxsoffset, long[] nidxs)
    {
      for (int i = 0, n = NumInst(); i < n; ++i)
        nidxs[nidxsoffset+i] = First + i;
    }

    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      new ExprFromVar(this).Eval(rs, ws, xs, cache_eval);
    }
  }
}
