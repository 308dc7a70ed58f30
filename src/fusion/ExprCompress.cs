namespace evnerel.fusion.impl
{
  /// <summary>
  /// Moves an evaluated frame from one stack to another, the form a cached evaluation keeps; the
  /// terms stay as they are.
  /// </summary>
  internal class ExprCompress : BaseExpression
  {
    private Expression Expr;

    public ExprCompress(Expression expr) : base(expr.GetModel(), expr.GetShape())
    {
      Expr = expr;
    }

    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      Expr.Recursive_eval(ws, rs, xs, cache_eval);
      Eval_continue(rs, ws, xs);
    }

    /// <summary>Pops the top frame of ws and pushes it onto rs.</summary>
    public void Eval_continue(WorkStack rs, WorkStack ws, WorkStack xs)
    {
      ws.Copy_expr(rs);
      ws.Pop_expr();
    }
  }
}
