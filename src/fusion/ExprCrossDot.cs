/*
 * Builds the product of a fixed matrix M (Mdim0 x Mdim1) with the transpose of a two-dimensional
 * expression E (eintdim0 x eintdim1), giving an Mdim0 x eintdim0 expression whose element (r, j)
 * collects every term of E's row j, column i, scaled by M[r, i]. M may be stored dense in
 * row-major order or as triplets sorted by (row, column). E may be dense or sparse. Eval first
 * evaluates E onto the ws stack and pops it, then makes two passes over M and E. The first pass
 * counts output elements, terms and code atoms, so the result block on rs can be allocated once.
 * The second pass fills that block in the same order.
 */
using evnerel.fusion.Utils;

namespace evnerel.fusion{
  public sealed class ExprCrossDot : BaseExpression{
    private Expression Expr; 
    /// <summary>
    /// Holds M row-major with Msubi and Msubj null, or the triplet values aligned with Msubi and
    /// Msubj; Eval picks its path by whether those two are null.
    /// </summary>
    private double[]     Mval;
    private int[]        Msubj;
    private int[]        Msubi;
    private int          Mdim1;
    private int          Mdim0;
    /// <summary>
    /// The shape check in the base call runs before M is read. The dimension and data checks follow
    /// once M's data has been unpacked.
    /// </summary>
    public ExprCrossDot(Matrix    m,
                        Expression      expr)
      :base(expr.GetModel(),Computeshape(m.NumRows(),
					 m.NumColumns(),
					 expr.GetShape()))
    {
      long   nelem = m.NumNonzeros();
      Mdim0    = m.NumRows();
      Mdim1    = m.NumColumns();
      // A sparse matrix is copied into three arrays of length NumNonzeros. A dense one is kept as
      // a flat row-major array with no subscripts.
      if(m.IsSparse())
	{
	  Msubi    = new int[nelem];
	  Msubj    = new int[nelem];
	  Mval     = new double[nelem];
	  m.GetDataAsTriplets(Msubi,Msubj,Mval);
	}else{
	  Mval  = m.GetDataAsArray();
	  Msubi     = null;
	  Msubj = null;
	}
      // Rejects triplets that are out of range or not strictly increasing by (row, column). The
      // row-grouping and column merge in Eval rely on that order.
      Validate(Mdim0,Mdim1,Msubi,Msubj,Mval,expr);
      this.Expr  = expr;
    }

    /// <summary>
    /// Performs no checks of its own, so callers must pass data that Validate would accept. The
    /// public constructors make sure of this by computing Validate's result as the value for the
    /// validated parameter.
    /// </summary>
    protected internal ExprCrossDot(int mdim0,
				    int mdim1,
				    int[] msubi,
				    int[] msubj,
				    double[] mval,
				    Expression expr,
				    int validated)
      : base(expr.GetModel(),Computeshape(mdim0,mdim1,expr.GetShape()))
    {
      Mdim0 = mdim0;
      Mdim1 = mdim1;
      Msubi = msubi;
      Msubj = msubj;
      Mval = mval;
      this.Expr = expr;
    }

    /// <summary>
    /// Builds from dense row-major data of length mdim0*mdim1, with no subscripts.
    /// </summary>
    public  ExprCrossDot(int mdim0__,
			 int mdim1__,
                         double[] mval__,
                         Expression expr__)
      :
      this(mdim0__,mdim1__,null,null,mval__,expr__,Validate(mdim0__,mdim1__,null,null,mval__,expr__))
    {}
    /// <summary>
    /// The triplets are checked by Validate: they must be in range and sorted by (row, column).
    /// </summary>
    public  ExprCrossDot(int mdim0_,
			 int mdim1_,
                         int[] msubi_,
                         int[] msubj_,
                         double[] mval_,
                         Expression expr_)
      :
      this(mdim0_,mdim1_,msubi_,msubj_,mval_,expr_,Validate(mdim0_,mdim1_,msubi_,msubj_,mval_,expr_))
    {}
    
    /// <summary>
    /// Pushes one result expression onto rs. ws is used to hold E while it is read and is left
    /// popped.
    /// </summary>
    public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval){
      // Evaluating E with rs as scratch and then popping it leaves E's arrays readable on ws
      // before the result is allocated on rs.
      Expr.Recursive_eval(ws,rs,xs,cache_eval);
      ws.Pop_expr();
      
      int[]       ws_i32    = ws.I32;
      long[]      ws_i64    = ws.I64;
      double[]    ws_f64    = ws.F64;
      
      // Here Nnz is E's total term count, not a row count. Nelem is E's number of stored elements.
      int  nrows   = ws.Nnz;
      int  nelem   = ws.Nelem;
      int  ncodeatom = ws.Ncodeatom;

      bool hassp         = ws.Hassp;
      int  p_shape     = ws.Shape_base;
      int  p_eptr  = ws.Ptr_base;
      int  p_esub  = ws.Sp_base;
      int  p_ebis  = ws.Nidxs_base;
      int  p_eacc  = ws.Cof_base;
      int  p_codeeptr  = ws.Codeptr_base;
      int  p_codeecodebase  = ws.Code_base;
      int  p_cconsteacc     = ws.Cconst_base;

      int    nnz  = 0;
      int    nexpr= 0;
      bool  sparse= false;

      int    csize = 0;
      
      // Per Computeshape, eintdim1 equals Mdim1, so a column of E is also a column of M.
      int    eintdim0 = ws_i32[p_shape];
      int    eintdim1 = ws_i32[p_shape+1];
      int    nn       = Mval.Length;
      if(Msubi == null || Msubj == null){
	if(!hassp){
	  // Every row of M touches every term of E. For example, with M 2x3, E 4x3 and 10 terms, nnz
	  // is 20 and nexpr is 8. Each copied term adds its own code plus two atoms (MUL and POS).
	  nnz   = nrows*Mdim0;
	  nexpr = Mdim0*eintdim0;
	  csize = (ncodeatom>0 ? (ncodeatom+nrows*2)*Mdim0 : 0);
	}else{
	  nnz   = nrows*Mdim0;
	  csize = (ncodeatom>0 ? (ncodeatom+nrows*2)*Mdim0 : 0);
	  // Sparse elements of E are assumed ordered by linear index, so elements of one E row are
	  // contiguous. Each run of equal index/eintdim1 counts as one output column per row of M.
	  for(int k = 0; k < nelem; ){
	    long  cidx = ws_i64[p_esub+k] / eintdim1;
	    for(++k;k < nelem && (ws_i64[p_esub+k] / eintdim1) == cidx;++k)
	      {
	      }
	    ++nexpr;
	  }
	  nexpr*=Mdim0;
	}
      }else{
	if(!hassp){
	  int  k0=0;
	  // Groups M's sorted triplets by row. Each nonempty M row yields eintdim0 output elements,
	  // and each triplet adds the terms of E element (j, Msubj[k]).
	  while(k0 < nn){
	    ++nexpr;
	    int fromk=k0;
	    int rowk = Msubi[k0];
	    ++k0;
	    while(k0 < nn && Msubi[k0] == rowk){++k0;}
	    int tok= k0;
	    for(int j = 0; j < eintdim0;++j){
	      for(int k = fromk; k < tok;++k){
		int idx   = Msubj[k];
		int ptri1 = ws_i32[p_eptr+j*eintdim1 + idx+1];
		int ptri0 = ws_i32[p_eptr+j*eintdim1 + idx];
		int nnzidx= ptri1-ptri0;
		nnz  += nnzidx;
		csize+= (ncodeatom>0 ? ws_i32[p_codeeptr+ptri1] - ws_i32[p_codeeptr+ptri0] + nnzidx*2 : 0);
	      }
	    }
	  }
	  nexpr *= eintdim0;
	}else{
	  int k0 = 0;
	  while(k0 < nn){
	    int    fromk=k0;
	    int    rowk = Msubi[k0];
	    ++k0;
	    while(k0 < nn && Msubi[k0]==rowk){++k0;}
	    int tok     = k0;

	    int  j0=0;
	    while(j0 < nelem){
	      int fromj0 = j0;
	      long cidx=  ws_i64[p_esub+j0] / eintdim1; 
	      ++j0;
	      while(j0 < nelem && (ws_i64[p_esub+j0] / eintdim1) == cidx){++j0;}
	      int toj0  = j0;
	      int nnidx = 0;
	      int rp = fromk;
	      int xp  = fromj0;
	      
	      // Merge of two column-sorted runs: M row rowk and E row cidx. Only columns present in
	      // both contribute terms, and an (M row, E row) pair counts as an element only if at
	      // least one column matched.
	      while(rp < tok && xp < toj0){
		if(Msubj[rp] < ws_i64[p_esub+xp] % eintdim1)
		  {
		    ++rp;
		  }
		else
		  if(Msubj[rp] > (ws_i64[p_esub+xp] % eintdim1)){
		    ++xp;
		  }
		else{
		  ++nnidx;
		  int  ptrfrom = ws_i32[p_eptr+xp];
		  int  ptrto   = ws_i32[p_eptr+xp+1];
		  int  nptriW  = ptrto-ptrfrom;
		  nnz    += nptriW;
		  csize  += (ncodeatom > 0 ? ws_i32[p_codeeptr+ptrto]-ws_i32[p_codeeptr+ptrfrom] + nptriW*2 : 0);

		  ++rp;
		  ++xp;
		}
	      }
	      if(nnidx > 0){
		++nexpr;
	      }
	    }
	  }
	}
      }

      // Output is dense only when every (r, j) pair produced an element. For instance, a sparse M
      // with one of its rows empty gives a sparse result.
      sparse = (nexpr < eintdim0*Mdim0);
      rs.Alloc_expr(2,nexpr,nnz,sparse,csize); //oshape Mdim0 x eintdim0
      int[]     rs_i32    = rs.I32;
      long[]    rs_i64    = rs.I64;
      double[]  rs_f64    = rs.F64;
      int ncodeatomopr    = rs.Ncodeatom;

      int  p_oshape     = rs.Shape_base;
      int  p_optr = rs.Ptr_base;
      // When the result is dense, the placeholder offset is never used, because every write to
      // p_osub is guarded by sparse.
      int  p_osub = sparse ? rs.Sp_base : -9999;
      int  p_obis = rs.Nidxs_base;
      int  p_oacc = rs.Cof_base;
      int  p_ocodeoptr  = rs.Codeptr_base;
      int  p_ocodeebase = rs.Code_base;
      int  p_cconstoacc = rs.Cconst_base;
      
      rs_i32[p_oshape] = Mdim0;
      rs_i32[p_oshape+1]=eintdim0;
      rs_i32[p_optr] = 0;
      
      if(ncodeatomopr > 0) rs_i32[p_ocodeoptr]=0;

      if(Msubi == null || Msubj == null){
	if(!hassp){
	  int  bis_app = 0;
	  int  ptr_app = 0;
	  for(int r = 0; r < Mdim0; ++r){
	    // Copies all of E's variable indices once per M row. This matches the coefficients below
	    // because each M row walks E's terms in stored order.
	    Tools.Arraycopy(ws_i64,p_ebis,rs_i64,p_obis + bis_app,nrows);
	    int mh_idx=0;
	    for(int j = 0; j < eintdim0;++j){
	      for(int i =0;i < Mdim1; ++i){
		// mh_idx equals j*Mdim1+i, the dense element index of E(j, i), so ptr gives that element's
		// term range.
		for(int k = ws_i32[p_eptr+mh_idx], k1 = ws_i32[p_eptr+mh_idx+1]; k < k1; k++){
		  rs_f64[p_oacc + bis_app] = Mval[r*Mdim1+i]*ws_f64[p_eacc+k];
		  ++bis_app;
		}
		++mh_idx;
	      }
	      // One output element is closed per (r, j) after summing over all columns i.
	      rs_i32[p_optr + ptr_app + 1] = bis_app;
	      ++ptr_app;
	    }
	  }
	  if(ncodeatomopr > 0){
	    int codebis_app = 0;
	    int codeptr_app = 0;
	    for(int r = 0; r < Mdim0; ++r){
	      int eidx = 0; 
	      for(int j=0;j < eintdim0; ++j)
		for(int i = 0; i < Mdim1; ++i){
		  // Rebuilds the same (r, j, i, term) traversal as the coefficient loop, so code segments
		  // line up with the terms written above.
		  for(int k = ws_i32[p_eptr+eidx], pk1 = ws_i32[p_eptr + eidx + 1] ; k < pk1; ++k)
		    {
		      for(int codestep=ws_i32[p_codeeptr+k], codestep1 = ws_i32[p_codeeptr+k+1]; codestep < codestep1; ++codestep)
			{
			  rs_i32[p_ocodeebase + codebis_app] = ws_i32[p_codeecodebase + codestep];
			  rs_f64[p_cconstoacc  + codebis_app]   = ws_f64[p_cconsteacc + codestep];
			  ++codebis_app;
			}
		      // Each term's code is E's code followed by multiplication by the matching M entry,
		      // then POS. The two extra atoms are counted as nrows*2 per M row in csize.
		      rs_i32[p_ocodeebase + codebis_app] = (int)Opr.MUL;
		      rs_f64[p_cconstoacc + codebis_app]    = Mval[r*Mdim1+i];
		      ++codebis_app;
		      rs_i32[p_ocodeebase+codebis_app]   = (int)Opr.POS;
		      ++codebis_app;

		      rs_i32[p_ocodeoptr + codeptr_app + 1] = codebis_app;
		      ++codeptr_app;
		    }
		  ++eidx;
		}
	    }
	  }
	}else{
	  int  bis_app=0;
	  int  ptr_app=0;
	  for(int r = 0; r < Mdim0;++r){
	    Tools.Arraycopy(ws_i64,p_ebis,rs_i64,p_obis+bis_app,nrows);
	    int j0 = 0;
	    while(j0 < nelem){
	      long nidx = ws_i64[p_esub + j0] / eintdim1;
	      int fromj0 = j0;
	      ++j0;
	      while(j0 < nelem && (ws_i64[p_esub +j0] / eintdim1) == nidx){++j0;}
	      int toj0 = j0;
	      for(int j = fromj0; j < toj0; ++j){
		long midx = ws_i64[p_esub+j] % eintdim1;
		for(int k = ws_i32[p_eptr + j], k1 = ws_i32[p_eptr+j+1];k < k1;++k){
		  // Indexes M row-major by (r, column). This works because eintdim1 equals Mdim1.
		  rs_f64[p_oacc+bis_app] = Mval[(int) (r*eintdim1+midx)]*ws_f64[p_eacc+k];
		  ++bis_app;
		}
	      }

	      if(sparse){
		// Output linear index in the Mdim0 x eintdim0 shape. For example, r=1, nidx=2, eintdim0=5
		// gives 7.
		rs_i64[p_osub+ptr_app] = (long) r*eintdim0 + nidx;
	      }
	      
	      ++ptr_app;
	      rs_i32[p_optr + ptr_app] = bis_app;
	    }
	  }
	  if(ncodeatomopr > 0)
	    {
	      int codebis_app = 0;
	      int codeptr_app = 0;
	      for(int r = 0; r < Mdim0; ++r){
		int  j0 = 0;
		while(j0 < nelem){
		  long nidx = ws_i64[p_esub+j0] / eintdim1;
		  int fromj0 = j0;
		  ++j0;
		  while(j0 < nelem && (ws_i64[p_esub+j0] / eintdim1)==nidx){++j0;}
		  int toj0 = j0;
		  for(int j = fromj0; j < toj0; ++j){
		    long midx= ws_i64[p_esub+j] % eintdim1;
		    for(int k = ws_i32[p_eptr+j], k1 = ws_i32[p_eptr + j+1];k < k1;++k){
		      for(int codestep=ws_i32[p_codeeptr+k], codestep1 = ws_i32[p_codeeptr+k+1];
			  codestep < codestep1; ++codestep)
			{
			  rs_i32[p_ocodeebase + codebis_app] = ws_i32[p_codeecodebase + codestep];
			  rs_f64[p_cconstoacc + codebis_app]     = ws_f64[p_cconsteacc + codestep];
			  ++codebis_app;
			}
                     
		      rs_i32[p_ocodeebase + codebis_app] = (int)Opr.MUL;
		      rs_f64[p_cconstoacc + codebis_app]    = Mval[(int)(r*eintdim1+midx)];
		      ++codebis_app;
		      rs_i32[p_ocodeebase+codebis_app] = (int)Opr.POS;
		      ++codebis_app;
		    
		      rs_i32[p_ocodeoptr+codeptr_app+1] = codebis_app;
		      ++codeptr_app;
		    }
		  }
		}
	      }
	    }
	}
      }else{
	if(!hassp){
	  int  bis_app=0;
	  int  ptr_app=0;
	  int  codebis_app = 0;
	  int  codeptr_app = 0;
	  int  k0 = 0;
	  while(k0 < nn){
	    int  fromk = k0;
	    int  mrowk = Msubi[k0];
	    ++k0;
	    while(k0 < nn && Msubi[k0] == mrowk){++k0;}
	    int  tok = k0;
	    for(int j = 0; j < eintdim0; ++j){
	      for(int k = fromk; k < tok; ++k){
		// Dense index of E element (j, Msubj[k]). Terms keep their variable index and are scaled
		// by the triplet value.
		int idx  = j*eintdim1+Msubj[k];
		for(int l = ws_i32[p_eptr+idx], l1 = ws_i32[p_eptr+idx+1]; l < l1; ++l){
		  rs_i64[p_obis+bis_app] = ws_i64[p_ebis+l];
		  rs_f64[p_oacc+bis_app] = ws_f64[p_eacc+l]*Mval[k];
		  if(ncodeatomopr > 0)
		    {
		      for(int codestep=ws_i32[p_codeeptr+l], codestep1 =ws_i32[p_codeeptr+l+1]; codestep < codestep1; ++codestep)
			{
			  rs_i32[p_ocodeebase + codebis_app]   = ws_i32[p_codeecodebase+codestep];
			  rs_f64[p_cconstoacc + codebis_app]      = ws_f64[p_cconsteacc + codestep];
			  ++codebis_app;
			}
		      rs_i32[p_ocodeebase + codebis_app]   = (int)Opr.MUL;
		      rs_f64[p_cconstoacc+ codebis_app]       = Mval[k];
		      ++codebis_app;
		      rs_i32[p_ocodeebase + codebis_app]   = (int)Opr.POS;
		      ++codebis_app;
		      
		      rs_i32[p_ocodeoptr + codeptr_app + 1]   = codebis_app;
		      ++codeptr_app;
		    }
		  ++bis_app;
		}
		// Rewritten for each triplet of the group. After the last one it marks the end of element
		// (mrowk, j).
		rs_i32[p_optr + ptr_app + 1] = bis_app;
	      }
	      if(sparse){
		rs_i64[p_osub+ptr_app] = (long) mrowk*eintdim0 + j;
	      }
	      ++ptr_app;
	    }
	  }
	  // The fill pass must reproduce the counts from the sizing pass exactly. A mismatch means the
	  // allocated block was sized wrongly.
	  if(bis_app != nnz){
	    throw new UnexpectedError("Error in evaluation: Incorrect number of nonzeros");
	  }
	  if(ptr_app  != nexpr){
	    throw new UnexpectedError("Error in evaluation: Incorrect number of elements");
	  }
	  if(codebis_app != ncodeatomopr){
	    throw new UnexpectedError("Error in evaluation: Incorrect number of code elements");
	  }
	}else{
	  int bis_app=0;
	  int ptr_app=0;
	  int  codebis_app = 0;
	  int  codeptr_app = 0;

	  int k0 = 0;
	  while(k0 < nn){
	    int fromk = k0;
	    int mrowk = Msubi[k0];
	    ++k0;
	    while(k0 < nn && Msubi[k0] == mrowk){++k0;}
	    int tok = k0;

	    int j0 = 0;
	    while(j0 < nelem){
	      int fromj0 = j0;
	      long cidx  = ws_i64[p_esub+j0] / eintdim1;
	      ++j0;
	      while(j0 < nelem && ((ws_i64[p_esub+j0] / eintdim1) == cidx)){++j0;}
	      int toj0 = j0;
	      int nnidx = 0;

	      int rp = fromk;
	      int xp = fromj0;
	      while(rp < tok && xp < toj0){
		if(Msubj[rp] < ws_i64[p_esub+xp] % eintdim1)
		  {
		    ++rp;
		  }else{
		  if(Msubj[rp] > (ws_i64[p_esub+xp] % eintdim1))
		    ++xp;
		  else{
		    ++nnidx;
		    // Copies the terms of the matched E element, scaled by the matching triplet value
		    // Mval[rp].
		    for(int l = ws_i32[p_eptr+xp]; l < ws_i32[p_eptr+xp+1]; ++l){
		      rs_i64[p_obis+bis_app] = ws_i64[p_ebis+l];
		      rs_f64[p_oacc+bis_app] = ws_f64[p_eacc+l]*Mval[rp];
		      if(ncodeatomopr > 0)
			{
			  for(int codestep = ws_i32[p_codeeptr+l], codestep1 = ws_i32[p_codeeptr+l+1]; codestep < codestep1; ++codestep)
			    {
			      rs_i32[p_ocodeebase + codebis_app]   = ws_i32[p_codeecodebase+codestep];
			      rs_f64[p_cconstoacc + codebis_app]      = ws_f64[p_cconsteacc + codestep];
			      ++codebis_app;
			    }
			  rs_i32[p_ocodeebase + codebis_app]   = (int)Opr.MUL;
			  rs_f64[p_cconstoacc   + codebis_app]    = Mval[rp];
			  ++codebis_app;
			  rs_i32[p_ocodeebase + codebis_app]   = (int)Opr.POS;
			  ++codebis_app;
			  rs_i32[p_ocodeoptr + codeptr_app+1]     = codebis_app;
			  ++codeptr_app;
			}
		      ++bis_app;
		    }
		    ++rp;
		    ++xp;
		  }
		}
	      }
	      // Pairs with no common column produce no element, so the element count stays equal to
	      // nexpr from the sizing pass.
	      if(nnidx > 0){
		rs_i32[p_optr+ptr_app+1] = bis_app;
		if(sparse){
		  rs_i64[p_osub+ptr_app]    = (long) mrowk*eintdim0 + cidx;
		}
		++ptr_app;
	      }
	    }
	  }
	  if(bis_app != nnz){
	    throw new UnexpectedError("Error in evaluation: Incorrect number of nonzeros");
	  }
	  if(ptr_app  != nexpr){
	    throw new UnexpectedError("Error in evaluation: Incorrect number of elements");
	  }
	  if(ncodeatomopr > 0){
	    if(codebis_app != ncodeatomopr){
	      throw new UnexpectedError("Error in evaluation: Incorrect number of code elements");
	    }	    
	  }
	}
      }
    }
    
    
    /// <summary>
    /// Requires E to be two-dimensional, with as many columns as M. For example, M 3x4 and E 5x4
    /// give shape {3, 5}.
    /// </summary>
    static int[] Computeshape(int d0,int d1, int[] ds){
      if(ds.Length != 2){
	throw new DimensionError("Mismatching dimensions");
      }
      if(d1 != ds[1]){
	throw new DimensionError("Mismatching dimensions");
      }
      return new int[]{d0,ds[0]};
    }
    /// <summary>
    /// Returns 1 only so it can be evaluated as a constructor-chain argument. Every failure throws
    /// instead.
    /// </summary>
    private static int Validate(int mdim0,
                                 int mdim1,
                                 int[] msubi,
                                 int[] msubj,
                                 double[] mval,
                                 Expression expr)
    {

      if(expr.GetND() != 2){
	      throw new DimensionError("Invalid operand dimensions");
      }
      int edim0 = expr.GetDim(0);
      int edim1 = expr.GetDim(1);
      if(mdim0 < 0 || mdim1 < 0){
	 throw new DimensionError("Invalid operand dimensions");
      }
      if(mdim1!=edim1){
	throw new DimensionError("Mismatching operand dimensions");
      }
      // Dense data must hold exactly mdim0*mdim1 values. Triplet arrays must all have the same
      // length.
      if(!((msubi != null) && (msubj != null))){
	if(mval.Length != (mdim0*mdim1)){
	  throw new LengthError("Invalid matrix data");
	}
      }else{
	    if((msubi.Length != msubj.Length) ||
		(msubi.Length!=mval.Length))
	    {
	    throw new LengthError("Invalid matrix data");
	    }
      }
      int    nmval = mval.Length;
      bool   invalid = false;
      bool   unsorted = false;
      if(!((msubi == null) || (msubj == null))){
	// The flag accumulates, so one out-of-range triplet is enough to fail.
	for(int k = 0,k1 = nmval; k < k1; ++k){
	  invalid = invalid ||
	    (msubi[k] < 0 || 
	     msubi[k] >= mdim0 ||
	     msubj[k] < 0 ||
	     msubj[k] >= mdim1);
	}
	if(!invalid){
	  // Sortedness is checked only when all subscripts are in range. It is strict, so a repeated
	  // (row, column) pair counts as unsorted.
	  for(int k=0,k1=nmval-1;k<k1;++k){
	    unsorted = unsorted || 
	      (msubi[k] > msubi[k+1] ||
	       (msubi[k] == msubi[k+1] && msubj[k] >= msubj[k+1]));
	  }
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
    /// <summary>
    /// Shows M's dimensions, not its values, followed by E's own text.
    /// </summary>
    public override string ToString() {
      return new evnerel.fusion.Utils.StringBuffer().A("ExprCrossDot(M(").A(Mdim0).A(",").A(Mdim1).A("),").A(Expr.ToString()).A(")").ToString();
    }
  }
  
}
