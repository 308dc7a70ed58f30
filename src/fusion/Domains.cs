namespace evnerel.fusion
{
  /// <summary>The kinds of domain an expression can be paired with.</summary>
  public class LinearDomain { }
  public class RangeDomain { }
  public class ConeDomain { }
  public class PSDDomain { }

  /// <summary>An expression paired with a domain.</summary>
  public interface ExprDomain
  {
    Term ToDJCTerm();
  }

  /// <summary>One term of a disjunctive constraint: an expression and its domain.</summary>
  public class Term
  {
    public readonly Expression Expr;
    /// <summary>A LinearDomain or a RangeDomain.</summary>
    public readonly object Dom;
    internal Term(Expression expr, object dom) { Expr = expr; Dom = dom; }
  }

  public static class DJC
  {
    public static Term Term(Expression expr, LinearDomain dom) { return new Term(expr, dom); }
    public static Term Term(Expression expr, RangeDomain dom)  { return new Term(expr, dom); }
  }
}
