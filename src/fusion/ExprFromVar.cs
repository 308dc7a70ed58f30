/*
 * Turns a variable into an expression whose elements are each one term: 1.0 times one instantiated
 * variable entry. It is evaluated afresh on every call, bypassing the base-class cache.
 */
using System;

using evnerel.fusion.Utils;
namespace evnerel.fusion
{
  public class ExprFromVar : BaseExpression
  {
    private Variable X;

    public ExprFromVar(Variable x) : base(x.GetModel(),x.GetShape())
    {
      this.X = x;
      
    }

    public override void Eval(WorkStack rs,
                              WorkStack ws,
                              WorkStack xs,
                              bool      cache_eval)
    {
      
      int[]  shape = this.GetShape();
      long ssize = Set.Size(shape);
      int nnz    = X.NumInst(),
        nzi    = nnz;
      // Only the NumInst entries get elements, so shape {3,3} with 4 instances becomes sparse with
      // 4 elements.
      bool sparse = ssize > nnz;

      rs.Alloc_expr(shape.Length,nnz,nzi,sparse);

      int ptr_base   = rs.Ptr_base, 
        nidxs_base = rs.Nidxs_base,
        sp_base    = rs.Sp_base,
        cof_base   = rs.Cof_base,
        shape_base = rs.Shape_base;

      int[]    rsi32 = rs.I32;
      long[]   rsi64 = rs.I64;
      double[] rsf64 = rs.F64;

      for (int i = 0,sz=shape.Length; i < sz; ++i)
        rsi32[shape_base+i] = shape[i];

      // Element i owns exactly term i, so ptr runs 0,1,...,nnz.
      for (int i = 0,sz=nnz+1; i < sz; ++i)
        rsi32[ptr_base+i] = i;

      for (int i = 0; i < nzi; ++i)
        rsf64[cof_base+i] = 1.0;

      // In the sparse case X.Inst also fills the element positions.
      if (sparse)
        X.Inst(sp_base,rsi64,nidxs_base,rsi64);
      else
        X.Inst(nidxs_base,rsi64);
     }
    public override void Recursive_eval(WorkStack rs,
                              WorkStack ws,
                              WorkStack xs,
                              bool      cache_eval)
    {
      Eval(rs,ws,xs,cache_eval);
    }


    public override String ToString()
    {
      return (new evnerel.fusion.Utils.StringBuffer())
        .A("Expr(").A(X.ToString()).A(")")
        .ToString();
    }
  }


}
