using System;

namespace evnerel.fusion
{
  /// <summary>
  /// Drops the sparsity pattern of a sparse result and makes it a dense vector of its stored
  /// elements; a dense result passes through.
  /// </summary>
  public class ExprCondense : BaseExpression
  {
    private Expression Expr;

    public ExprCondense(Expression expr) : base(expr.GetModel(),expr.GetShape())
    { 
      this.Expr = expr; 
    }

    public override void Eval(WorkStack rs,
                              WorkStack ws,
                              WorkStack xs,
                              bool      cache_eval)
    {
      Expr.Recursive_eval(rs,ws,xs,cache_eval);
      rs.Peek_expr();
      if (rs.Hassp)
      {
        // CONDENSE THIS EXPRESSION
        
        int nd   = rs.Popi32();
        
        // Header is popped in reverse push order: nd, shape, nelem, nnz, code-atom count, then the
        // sparsity indexes.
        rs.Popi32(nd);
        
        int non      = rs.Popi32();       
        int nnz      = rs.Popi32();       
        rs.Popi32(); // nelem
        
        rs.Popi64(non);
        
        // Wrie a condensed shape sparsity pattern
        rs.Pushi32(0);      // ACC codeatoms
        rs.Pushi32(nnz);    // Number of nz
        rs.Pushi32(non);    // Number of non-zero rows
        rs.Pushi32(non);    // Number of nonzeros 
        rs.Pushi32(1);      // Number of dims

        rs.Peek_expr();
      }
    }

    public override String ToString()
    {
      return (new evnerel.fusion.Utils.StringBuffer())
        .A("ExprCondense(").A(Expr.ToString()).A(")")
        .ToString();
    }
  }


}
