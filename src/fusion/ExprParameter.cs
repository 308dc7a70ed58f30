namespace evnerel.fusion
{
  /// <summary>
  /// A parameter as an expression node, so that it has the expression forms of Pick, Index and
  /// Slice; it evaluates to the parameter's own frame.
  /// </summary>
  public class ExprParameter : BaseExpression
  {
    private Parameter P;

    public ExprParameter(Parameter p) : base(p.GetModel(), p.GetShape())
    {
      P = p;
    }

    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      P.Recursive_eval(rs, ws, xs, cache_eval);
    }

    public override string ToString()
    {
      return new evnerel.fusion.Utils.StringBuffer().A("ExprParameter(").A(P.ToString()).A(")").ToString();
    }
  }
}
