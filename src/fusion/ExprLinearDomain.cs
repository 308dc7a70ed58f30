/*
 * Pairs an expression with a linear domain; ToDJCTerm passes both to DJC.Term.
 */
namespace evnerel.fusion
{
  public class ExprLinearDomain : ExprDomain
  {
    public Expression    Expr;
    public LinearDomain  Dom;

    public ExprLinearDomain(Expression expr, LinearDomain dom) 
    { 
      this.Expr = expr; 
      this.Dom = dom;
    }
             
    public virtual Term ToDJCTerm() { return DJC.Term(Expr,Dom); }
  }


}
