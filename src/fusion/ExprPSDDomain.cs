/*
 * Pairs an expression with a PSD domain in two fields.
 */
namespace evnerel.fusion
{
  public class ExprPSDDomain
  {
    public Expression Expr;
    public PSDDomain  Dom;

    public ExprPSDDomain(Expression expr, PSDDomain dom)
    {
      this.Expr = expr;
      this.Dom  = dom;
    }
  }


}
