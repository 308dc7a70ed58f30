/*
 * Pairs an expression with a range domain; ToDJCTerm passes both to DJC.Term.
 */
namespace evnerel.fusion
{
  public class ExprRangeDomain : ExprDomain
  {
    public Expression   Expr;
    public RangeDomain  Dom;

    public ExprRangeDomain(Expression expr, RangeDomain dom)
    {
      this.Expr = expr;
      this.Dom  = dom;
    }
          
    public virtual Term ToDJCTerm() { return DJC.Term(Expr,Dom); }
  }


}
