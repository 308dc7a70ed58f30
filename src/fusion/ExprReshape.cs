/*
 * Gives an expression a new shape of equal total size. Only the shape header on rs is rewritten;
 * the elements and terms stay untouched.
 */
using System;


namespace evnerel.fusion
{
  public sealed class ExprReshape : BaseExpression
  {
    private Expression E;

    public ExprReshape(int[] shape, Expression e) : base(e.GetModel(), evnerel.fusion.Utils.Tools.Arraycopy(shape))
    {
      if (Set.Size(shape) != e.GetSize())
        throw new LengthError("Cannot reshape to mismatching shape");
      
      this.E   = e;
    }

    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      int[] shape= GetShape();

      E.Recursive_eval(rs,ws,xs,cache_eval);

      rs.Peek_expr();
      // The count pops first and the extents after it. For example, {2,3} pops 2, then 3 and 2,
      // giving size 6. Reshaping to {6} then pushes 6 and then 1.
      int nd = rs.Popi32();

      long size = 1;

      for (int i = 0; i < nd; ++i)
        size *= rs.Popi32();

      if (size != this.GetSize())
        throw new DimensionError("The two shapes have different sizes");

      for (int i = 0,sz = shape.Length; i < sz; ++i)
        rs.Pushi32(shape[i]);
      rs.Pushi32(shape.Length);
    }


    public override String ToString()
    {
      evnerel.fusion.Utils.StringBuffer S = new evnerel.fusion.Utils.StringBuffer();

      S.A("ExprReshape((");
      if (GetND()>0)
      {
        S.A(GetDim(0));
        for (int i=1; i<GetND(); ++i)
          S.A(",").A(GetDim(i));
      }
      S.A("),").A(E.ToString()).A(")");
      return S.ToString();
    }
  }


}
