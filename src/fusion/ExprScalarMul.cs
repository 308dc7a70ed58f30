/*
 * Multiplies a scalar expression by a sparse matrix given as triplets, producing an mdim0 x mdim1
 * sparse expression. That expression has one element per triplet, each holding all of the scalar's
 * terms scaled by that triplet's value. Validate runs through the public constructor before the
 * unchecked one stores the data. Eval evaluates the scalar onto ws, pops it, and writes the
 * product onto rs. When ws has code atoms, each term also carries code that appends a MUL and a
 * POS.
 */
namespace evnerel.fusion{
  public sealed class ExprScalarMul : BaseExpression{
    private Expression Expr; 
    private double[]     Mval;
    private int[]        Msubj;
    private int[]        Msubi;
    private int          Mdim1;
    private int          Mdim0;
    /// <summary>
    /// Stores the data without checks and fixes the shape to mdim0 x mdim1. The validated argument
    /// only carries Validate's result.
    /// </summary>
    protected internal ExprScalarMul(int mdim0,
                              int mdim1,
                              int[] msubi,
                              int[] msubj,
                              double[] mval,
                              Expression expr,
                              int validated)
      : base(expr.GetModel(),new int[]{mdim0,mdim1})
    {
      Mdim0 = mdim0;
      Mdim1 = mdim1;
      Msubi = msubi;
      Msubj = msubj;
      Mval = mval;
      this.Expr = expr;
    }
    public  ExprScalarMul(int mdim0,
                          int mdim1,
                          int[] msubi,
                          int[] msubj,
                          double[] mval,
                          Expression expr)
      : 
      this(mdim0,mdim1,msubi,msubj,mval,expr,Validate(mdim0,mdim1,msubi,msubj,mval,expr))
    {}
    /// <summary>
    /// Pops the evaluated scalar from ws, then pushes one sparse result onto rs.
    /// </summary>
    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval){
      Expr.Recursive_eval(ws,rs,xs,cache_eval);
      ws.Pop_expr();
      int nd   = ws.Nd;
      int nelem = ws.Nelem;
      int nnz   = ws.Nnz;
      int ncodeatom   = ws.Ncodeatom;
      int nidxsbase  = ws.Nidxs_base;
      int cofbase    = ws.Cof_base;
      int codebase   = ws.Code_base;
      int codeptrbase = ws.Codeptr_base;
      int cconstbase = ws.Cconst_base;
      int[]  iws   = ws.I32;
      long[] lws   = ws.I64;
      double[] dws   = ws.F64;
      int    nmval  = Mval.Length; 
      // The operand must be a scalar. This is checked again here, after evaluation, against the
      // actual shape on ws.
      if(nd != 0){
	throw new DimensionError("Invalid expression shape");
      }
      // A scalar with no elements yields a result with no elements that keeps the full shape.
      if(nelem==0){
	rs.Alloc_expr(2,0,0,true);
	rs.I32[rs.Shape_base] = Mdim0;
	rs.I32[rs.Shape_base+1] = Mdim1;
      }else{
	// Each triplet gets a copy of every term's code plus two atoms per term. For example, 3
	// triplets, 2 terms and 4 code atoms give 3*(4+4) = 24.
	int         alloc_idx = nmval*(ncodeatom+(ncodeatom>0 ? 2*nnz : 0));
	rs.Alloc_expr(2,nmval,nmval*nnz,true,alloc_idx);
	int         p_rptrws  = rs.Ptr_base;
	int         p_bisws   = rs.Nidxs_base;
	int         p_rsubws  = rs.Sp_base;
	int         p_raccws  = rs.Cof_base;
	int         p_shape   = rs.Shape_base;
	int         p_racodews= rs.Code_base;
	int         p_codeptr = rs.Codeptr_base;
	int         p_cconstws= rs.Cconst_base;
	int[]       rs_i32    = rs.I32;
	long[]      rs_i64    = rs.I64;
	double[]    rs_f64    = rs.F64;
	
	rs_i32[p_shape]   = Mdim0;
	rs_i32[p_shape+1] = Mdim1;
	int append_idx = 0;
	int itemidx = 0;

	rs_i32[p_rptrws]=0;
	if(ncodeatom > 0){
	  rs_i32[p_codeptr]=0;
	  // Element i holds all nnz terms of the scalar, so itemidx grows by nnz per triplet. For 3
	  // triplets and 2 terms, ptr reads 0, 2, 4, 6.
	  for(int i = 0, i1 = nmval; i < i1;++i){
	    for(int k = 0, k1 = nnz; k < k1;++k){
	      rs_i64[p_bisws+itemidx]   = lws[nidxsbase+k];
	      rs_f64[p_raccws+itemidx]  = dws[cofbase+k]*Mval[i];
	      for(int ccidx = iws[codeptrbase+k],
		    ccidx1 = iws[codeptrbase+k+1];
		  ccidx < ccidx1;
		  ccidx++)
		{
		  rs_i32[p_racodews + append_idx] = iws[codebase+ccidx];
		  rs_f64[p_cconstws  + append_idx] = dws[cconstbase+ccidx];
		  ++append_idx;
		}
	      // Appends multiplication by the triplet value and POS after the term's own code,
	      // matching the two extra atoms counted in alloc_idx.
	      rs_i32[p_racodews+append_idx] = (int) Opr.MUL;
	      rs_f64 [p_cconstws+append_idx]= Mval[i];
	      ++append_idx;
	      rs_i32[p_racodews+append_idx] = (int) Opr.POS;
	      ++append_idx;

	      rs_i32[p_codeptr+itemidx+1] = append_idx;
	      ++itemidx;
	    }
	    // Row-major linear index. For example, (1, 2) in an mdim0 x 4 matrix gives 6. Validate's
	    // sorting makes these indices strictly increasing.
	    rs_i64[p_rsubws+i] = (long) Msubi[i] * Mdim1+Msubj[i];
	    rs_i32[p_rptrws+i+1] = itemidx;
	  }
	}else{
	  for(int i = 0, i1 = nmval; i < i1;++i){
	    for(int k = 0, k1 = nnz; k < k1;++k){
	      rs_i64[p_bisws+itemidx]    = lws[nidxsbase+k];
	      rs_f64[p_raccws+itemidx]  = dws[cofbase+k]*Mval[i];
	      ++itemidx;
	    }
	    rs_i64[p_rsubws+i] = (long) Msubi[i] * Mdim1+Msubj[i];
	    rs_i32[p_rptrws+i+1] = itemidx;
	  }
	}
      }
      
    }
    /// <summary>
    /// Requires a zero-dimensional operand and three arrays of equal length. Returns 1 so it can
    /// feed the constructor chain.
    /// </summary>
    private static int Validate(int mdim0,
                                 int mdim1,
                                 int[] msubi,
                                 int[] msubj,
                                 double[] mval,
                                 Expression expr)
    {
      if(expr.GetND() != 0){
	throw new DimensionError("Invalid operand dimensions");
      }
      if(mdim0 < 0 || mdim1 < 0){
	 throw new DimensionError("Invalid operand dimensions");
      }
      if((msubi.Length != msubj.Length) || (msubi.Length!=mval.Length))
	{
	  throw new LengthError("Invalid matrix data");
	}
      int    nmval = msubi.Length;
      bool invalid = false;
      bool unsorted = false;
      for(int i = 0, i1 = nmval; i < i1;++i){
	if(msubi[i] < 0 ||
	   msubi[i] >= mdim0 ||
	   msubj[i] < 0 ||
	   msubj[i] >= mdim1){
	  invalid = true;
	}
      }
      // Order must be strictly increasing by (row, column), so a duplicate pair is rejected as
      // unsorted.
      for(int i = 0, i1 = nmval-1; i < i1; ++i){
	if(msubi[i] > msubi[i+1] ||
	   (msubi[i] == msubi[i+1] &&
	    msubj[i] >= msubj[i+1]))
	  {
	    unsorted = true;
	  }
      }
      if(invalid)
	{
	  throw new LengthError("Invalid matrix data");
	}
      if(unsorted)
	{
	  throw new LengthError("Unsorted matrix data");
	}
      return 1;
    }
    public override string ToString() {
      return new evnerel.fusion.Utils.StringBuffer().A("ExprScalarMul(M,").A(Expr.ToString()).A(")").ToString();
    }
  }
  
}
