/*
 * Evaluates the inner expression, pops its frame from ws, and keeps only the elements whose
 * position falls inside the box, renumbering each to its row-major position in the smaller shape.
 * ExprPick.Select then copies their terms onto rs. Extent checks the box when the node is built,
 * so Eval needs no checks of its own.
 */
using System;

namespace evnerel.fusion
{
  /// <summary>
  /// The box first..last-1 (in each dimension) of an expression.
  /// </summary>
  public class ExprSlice : BaseExpression
  {
    private Expression Expr;
    private int[] First, Last;

    public ExprSlice(Expression expr, int[] first, int[] last) : base(expr.GetModel(), Extent(expr, first, last))
    {
      Expr = expr;
      // The copies keep the box fixed if the caller later changes its arrays.
      First = evnerel.fusion.Utils.Tools.Arraycopy(first);
      Last = evnerel.fusion.Utils.Tools.Arraycopy(last);
    }

    private static int[] Extent(Expression expr, int[] first, int[] last)
    {
      int[] shape = expr.GetShape();
      if (first.Length != shape.Length || last.Length != shape.Length)
        throw new DimensionError("Invalid index dimension");
      int[] r = new int[shape.Length];
      for (int i = 0; i < shape.Length; ++i)
      {
        if (first[i] < 0 || first[i] >= last[i] || last[i] > shape[i])
          throw new IndexError("Invalid index");
        r[i] = last[i] - first[i];
      }
      return r;
    }

    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      Expr.Recursive_eval(ws, rs, xs, cache_eval);
      ws.Pop_expr();
      int nd = ws.Nd, nelem = ws.Nelem;
      int[] shape = GetShape();
      int[] elem = new int[nelem];
      long[] pos = new long[nelem];
      int n = 0;
      for (int k = 0; k < nelem; ++k)
      {
        // Walks the dimensions from last to first: ix is the index in dimension d, and q builds
        // the position within the box. Example: shape [3,4], box [1,1]..[3,3], position 6 gives ix
        // 2 then ix 1, so q = 1.
        long p = ws.Hassp ? ws.I64[ws.Sp_base+k] : k, q = 0, stride = 1;
        bool inside = true;
        for (int d = nd - 1; d >= 0; --d)
        {
          int dim = ws.I32[ws.Shape_base+d];
          long ix = p % dim;
          p /= dim;
          inside &= First[d] <= ix && ix < Last[d];
          q += (ix - First[d]) * stride;
          stride *= shape[d];
        }
        if (inside)
        {
          elem[n] = k;
          pos[n++] = q;
        }
      }
      ExprPick.Select(rs, ws, shape, elem, pos, n);
    }

    public override String ToString()
    {
      return new evnerel.fusion.Utils.StringBuffer().A("ExprSlice(").A(Expr.ToString()).A(")").ToString();
    }
  }
}
