using System;

namespace evnerel.fusion
{
  /// <summary>
  /// The elements of an expression at the given multi-indexes (one per row), as a vector; an
  /// element the expression does not hold is left out of the sparse result.
  /// </summary>
  public class ExprPick : BaseExpression
  {
    private Expression Expr;
    private int[,] Idxs;

    public ExprPick(Expression expr, int[,] indexrows) : base(expr.GetModel(), new int[]{ indexrows.GetLength(0) })
    {
      int[] shape = expr.GetShape();
      if (indexrows.GetLength(1) != shape.Length)
        throw new IndexError("Invalid index");
      for (int i = 0; i < indexrows.GetLength(0); ++i)
        for (int j = 0; j < shape.Length; ++j)
          if (indexrows[i,j] < 0 || indexrows[i,j] >= shape[j])
            throw new IndexError("Invalid index");
      Expr = expr;
      Idxs = indexrows;
    }

    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      Expr.Recursive_eval(ws, rs, xs, cache_eval);
      ws.Pop_expr();
      int nd = ws.Nd, nrow = Idxs.GetLength(0);
      int[] elem = new int[nrow];
      long[] pos = new long[nrow];
      int n = 0;
      for (int r = 0; r < nrow; ++r)
      {
        long offs = 0;
        for (int j = 0; j < nd; ++j)
          offs = offs * ws.I32[ws.Shape_base+j] + Idxs[r,j];
        int k = ws.Hassp ? Array.BinarySearch(ws.I64, ws.Sp_base, ws.Nelem, offs) - ws.Sp_base : (int)offs;
        if (k >= 0)
        {
          elem[n] = k;
          pos[n++] = r;
        }
      }
      Select(rs, ws, GetShape(), elem, pos, n);
    }

    /// <summary>
    /// Pushes onto rs a frame of the given shape that holds the elements elem[0..n-1] of the frame
    /// just popped from ws, at the ascending positions pos[0..n-1]; dense if they fill the shape.
    /// </summary>
    internal static void Select(WorkStack rs, WorkStack ws, int[] shape, int[] elem, long[] pos, int n)
    {
      int[] wi = ws.I32; long[] wl = ws.I64; double[] wf = ws.F64;
      int wptr = ws.Ptr_base, wcp = ws.Codeptr_base, wnidxs = ws.Nidxs_base, wcof = ws.Cof_base;
      int wcode = ws.Code_base, wcconst = ws.Cconst_base;
      bool code = ws.Ncodeatom > 0;
      int nnz = 0, nc = 0;
      for (int i = 0; i < n; ++i)
      {
        int a = wi[wptr+elem[i]], b = wi[wptr+elem[i]+1];
        nnz += b - a;
        if (code)
          nc += wi[wcp+b] - wi[wcp+a];
      }
      bool sparse = n < Set.Size(shape);
      rs.Alloc_expr(shape.Length, n, nnz, sparse, nc);
      int[] ri = rs.I32; long[] rl = rs.I64; double[] rf = rs.F64;
      for (int d = 0; d < shape.Length; ++d)
        ri[rs.Shape_base+d] = shape[d];
      for (int i = 0, t = 0, c = 0; i < n; ++i)
      {
        if (sparse)
          rl[rs.Sp_base+i] = pos[i];
        for (int p = wi[wptr+elem[i]]; p < wi[wptr+elem[i]+1]; ++p, ++t)
        {
          rl[rs.Nidxs_base+t] = wl[wnidxs+p];
          rf[rs.Cof_base+t] = wf[wcof+p];
          if (code)
          {
            for (int q = wi[wcp+p]; q < wi[wcp+p+1]; ++q, ++c)
            {
              ri[rs.Code_base+c] = wi[wcode+q];
              rf[rs.Cconst_base+c] = wf[wcconst+q];
            }
            ri[rs.Codeptr_base+t+1] = c;
          }
        }
        ri[rs.Ptr_base+i+1] = t;
      }
    }

    public override String ToString()
    {
      return new evnerel.fusion.Utils.StringBuffer().A("ExprPick(").A(Expr.ToString()).A(")").ToString();
    }
  }
}
