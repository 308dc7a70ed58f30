/*
 * Pairs an expression with a cone domain in two public fields.
 */
namespace evnerel.fusion
{
  public class ExprConicDomain
  {
    public Expression Expr;
    public ConeDomain Dom;

    public ExprConicDomain(Expression expr, 
                           ConeDomain dom)
    {
      this.Expr = expr;
      this.Dom  = dom;

    }
  }


}
