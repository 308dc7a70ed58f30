/*
 * Evaluates the child and writes (E + E')/2, where E' swaps the coordinates at Dim0 and Dim1. An
 * off-diagonal element gets half of its own terms and half of its mirrored partner's, while an
 * element whose two coordinates agree is copied unchanged. The shape is viewed as five blocks
 * (before Dim0, Dim0, between, Dim1, after) whose row-major strides split a linear index into the
 * two symmetric coordinates. Sparse input is radix-sorted by mirrored key and merged with its
 * original order; dense input is walked in index order with the partner found arithmetically. Both
 * paths precount terms and code atoms, allocate the result on rs, fill it, and check the fill
 * against the counts.
 */
using System;

namespace evnerel.fusion
{
  /// <summary>
  /// Expression node that symmetrize the expression with respect to to its indexes
  /// </summary>
  public class ExprSymmetrize : BaseExpression
  {
    /// <summary>
    /// After each halved term's own code, TERM_SYM is appended carrying the constant 0.5, then
    /// TERM_END; the counts below reserve these 2 atoms per such term.
    /// </summary>
    private const int TERM_SYM = (int)Opr.MUL;
    private const int TERM_END = (int)Opr.POS;

    private Expression Expr;
    private int Dim0;   // The symmetrize indices.
    private int Dim1;
    
    public ExprSymmetrize(int dim0, 
                          int dim1, 
                          Expression expr,
                          int unchecked_) : base(expr.GetModel(), expr.GetShape())
    {
      this.Expr = expr;
      // Keeps Dim0 below Dim1, which the five-block split relies on; this constructor makes no
      // other check.
      if (dim0 < dim1) {  Dim0 = dim0; Dim1 = dim1; }
      else { Dim0 = dim1; Dim1 = dim0; }
    }

    /// <summary>
    /// After the pair is ordered, the dimensions must be distinct, inside the shape and of equal
    /// extent, or DimensionError is thrown. For example, (2,0) on shape {3,4,3} becomes Dim0=0 and
    /// Dim1=2 and passes.
    /// </summary>
    public ExprSymmetrize(int dim0_,
                          int dim1_, 
                          Expression expr) : this(dim0_,dim1_,expr,1)
    {
      int[] shape = expr.GetShape();
      if (Dim0 >= 0 && Dim0 != Dim1 && Dim1 < shape.Length && 
          shape[Dim0] == shape[Dim1])
      {}
      else
        throw new DimensionError("Invalid dimension definitions");
    }
    public override void Eval(WorkStack rs,
                              WorkStack ws,
                              WorkStack xs,
                              bool      cache_eval)
    {
      // The child is evaluated onto ws, with rs as its working stack, so the result can then be
      // built on rs from the child's data.
      Expr.Recursive_eval(ws,rs,xs,cache_eval);

      // Pop_expr takes the child off ws and sets the header fields read next; the child's arrays
      // are still read throughout the rest of Eval.
      ws.Pop_expr();

      int maxdim = 0;
      int nd     = ws.Nd;
      int nnz    = ws.Nnz;
      int nelem  = ws.Nelem;
      int ncodeatom = ws.Ncodeatom;
      bool hassp       = ws.Hassp;

      int shape_base   = ws.Shape_base;
      int ptr_base     = ws.Ptr_base;
      int code_base    = ws.Code_base;
      int codeptr_base = ws.Codeptr_base;
      int cconst_base  = ws.Cconst_base;
      int nidxs_base   = ws.Nidxs_base;
      int sp_base      = ws.Sp_base;
      int cof_base     = ws.Cof_base;

      int[]    ws_i32 = ws.I32;
      long[]   ws_i64 = ws.I64;
      double[] ws_f64 = ws.F64;
          
      // The largest extent a radix pass below sorts on: Dim0, or the product of the dimensions
      // before Dim0 or between the two.
      for (int i = 0, blk = 1; i < Dim1; ++i)
        maxdim = Math.Max(maxdim, blk = (i == Dim0 || i == Dim0+1 ? 1 : blk) * ws_i32[shape_base+i]);

      // Scratch taken on xs: two permutation buffers the radix passes alternate between, one
      // counter per digit value plus one, and the mirrored keys. All of it is released by xs.Clear
      // at the end.
      int temp_sp      = xs.Alloci32(nelem),
        thissp       = xs.Alloci32(nelem),
        tempsp_ptr   = xs.Alloci32(maxdim+1),
        tempsp_i64   = xs.Alloci64(nelem);

      int[]    xs_i32 = xs.I32;
      long[]    xs_i64 = xs.I64;
          
      int nzi    = 0;
      int nnz_o  = 0;
      int nc_o   = 0;

      // Needed here because the four-argument constructor never compares the two extents.
      if (ws_i32[shape_base+Dim0] != ws_i32[shape_base+Dim1])
        throw new DimensionError("Symmetry dimensions are no the same");

      int dim          = ws_i32[shape_base+Dim0],
        nsymdim      = 0;
      // ssize holds the five block extents, each started at 1 so that an empty block (for example
      // nothing before Dim0) has extent 1; dim is the shared symmetric extent that the dense loops
      // use.
      int[]  ssize      = new int[5];
      for (int i = 5, j = nsymdim; j < i; ++j, ++nsymdim)
      {
        ssize[nsymdim] = 1;
      }
      long[] ssize2 = new long[5];

      for (int i=0; i<Dim0; ++i)
        ssize[0] *= ws_i32[shape_base+i];

      ssize[1] = ws_i32[shape_base+Dim0];

      for (int i=Dim0+1; i<Dim1; ++i)
        ssize[2] *= ws_i32[shape_base+i];

      ssize[3] = ws_i32[shape_base+Dim1];

      for (int i=Dim1+1; i<nd; ++i)
        ssize[4] *= ws_i32[shape_base+i];

      // ssize2 holds each block's row-major stride. For shape {3,3} with Dim0=0 and Dim1=1,
      // ssize={1,3,1,3,1} and ssize2={9,3,3,1,1}, so a linear index aix has Dim0 coordinate
      // aix%9/3 and Dim1 coordinate aix%3.
      ssize2[4] = 1;
      for (int i=1; i<5; ++i)
        ssize2[5-i-1] = ssize2[5-i]*ssize[5-i];

      // Sparse path: only the elements listed in sp exist, so each element's mirrored partner must
      // be found by its key.
      if (hassp)
      {
        // Sort items stable wrt dimension 'dis'
        int srcsp = temp_sp;
        for (int i=0; i<nelem; ++i)
          xs_i32[srcsp+i] = i;

        int dstsp = thissp;
        // LSD radix sort on the mirrored key, whose blocks from most to least significant are 0,
        // 3, 2, 1, 4. Stable passes over blocks 1, 2, 3, 0 order the first four blocks. Ties are
        // left in input order, which settles block 4 as long as sp is ascending, as both merges
        // below assume.
        int[] dorder = { 1, 2, 3, 0 };
        for (int i = 0, nord = 4; i < nord; ++i)
        {
          long sd = ssize2[dorder[i]];
          int  ss = ssize[dorder[i]];
          // A block of extent 1 has only the digit 0, so its pass could not reorder anything and
          // is skipped.
          if (ss > 1)
          {
            // Counting sort: clear ss+1 counters, count each digit at slot digit+1, and prefix-sum
            // so slot d holds the first output place for digit d. Scattering in source order then
            // keeps the pass stable.
            for (int j2 = 0, i2 = ss + 1; j2 < i2; ++j2)
              xs_i32[tempsp_ptr+j2] = 0;

            for (int j=0; j<nelem; ++j)
              xs_i32[
                     (int)(tempsp_ptr+ws_i64[sp_base+xs_i32[srcsp+j]]/sd % ss + 1)
                     ] ++;

            for (int j=0; j < ss; ++j)
              xs_i32[tempsp_ptr+j+1] += xs_i32[tempsp_ptr+j];

            for (int j=0; j<nelem; ++j)
            {
              int idx  = xs_i32[srcsp+j];
              long aix = ws_i64[sp_base+idx]/sd % ss;
              xs_i32[dstsp+xs_i32[(int)(tempsp_ptr+aix)]] = idx;
              xs_i32[(int)(tempsp_ptr+aix)]++;
            }

            // The sorted order becomes the next pass's source, so after the last pass srcsp holds
            // the final permutation.
            int tmp = srcsp;srcsp = dstsp;dstsp = tmp;
          }
        }

        // Precount output terms and atoms. A diagonal element is copied once. An off-diagonal
        // element's terms appear twice, in its own output element and in its partner's, each time
        // with two extra atoms. For example, 3 terms with 5 atoms count 6 terms and (5+6)*2=22
        // atoms.
        for (int j=0; j < nelem; ++j)
        {
          int n = ws_i32[ptr_base+j],  m = ws_i32[ptr_base+j+1];
          long aix = ws_i64[sp_base+j];
          if ((aix%ssize2[0]/ssize2[1]) == (aix%ssize2[2]/ssize2[3]))
          {
            nzi   += (m-n);
            if (ncodeatom > 0)
              nc_o  += (ws_i32[codeptr_base+m]-ws_i32[codeptr_base+n]);
          }
          else
          {
            nzi   += (m-n)*2;
            if (ncodeatom > 0)
              nc_o += ((ws_i32[codeptr_base+m]-ws_i32[codeptr_base+n] + 2*(m-n))*2);
          }
        }

        // Mirrored key of each element, taken in sorted order, with blocks 1 and 3 swapped. In the
        // {3,3} example, aix=5, which is (1,2), becomes 7, which is (2,1).
        for (int j=0; j<nelem; ++j)
        {
          long aix0 = ws_i64[sp_base+xs_i32[srcsp+j]];
          long ix0  = aix0/ssize2[0]; aix0 %= ssize2[0];
          long ix1  = aix0/ssize2[1]; aix0 %= ssize2[1];
          long ix2  = aix0/ssize2[2]; aix0 %= ssize2[2];
          long ix3  = aix0/ssize2[3]; aix0 %= ssize2[3];
          long ix4  = aix0;

          xs_i64[tempsp_i64+j] = ix0*ssize2[0]+ix3*ssize2[1]+ix2*ssize2[2]+ix1*ssize2[3]+ix4;
        }

        // This merge only counts output elements: the union of the original and mirrored keys,
        // with a key found in both lists counted once.
        for (int i = 0, j = 0; i < nelem || j < nelem; )
        {
          long itemp = i < nelem ? ws_i64[sp_base+i] : -1;
          long ithis = j < nelem ? xs_i64[tempsp_i64+j] : -1;
          if (i < nelem && (j >= nelem || itemp < ithis))
          {
            ++nnz_o;
            ++i;
          }
          else  if (j < nelem && (i >= nelem || itemp > ithis))
          {
            ++nnz_o;
            ++j;
          }
          else
          {
            long i1 = ws_i64[sp_base+i]%ssize2[0]/ssize2[1];
            long i2 = ws_i64[sp_base+i]%ssize2[2]/ssize2[3];
            if ((itemp%ssize2[0]/ssize2[1]) != (itemp%ssize2[2]/ssize2[3]))
            {
              ++nnz_o;++i;++j;
            }
            else
            {
              ++nnz_o;++i;++j;
            }
          }
        }
        rs.Alloc_expr(nd,nnz_o,nzi,true,nc_o);
				

        int rs_ptr_base        = rs.Ptr_base;
        int rs_nidxs_base      = rs.Nidxs_base;
        int rs_shape_base      = rs.Shape_base;
        int rs_sp_base         = rs.Sp_base;
        int rs_cof_base        = rs.Cof_base;
        int rs_code_base       = rs.Code_base;
        int rs_codeptr_base    = rs.Codeptr_base;
        int rs_cconst_base     = rs.Cconst_base;

        int[]    rs_i32 = rs.I32;
        long[]   rs_i64 = rs.I64;
        double[] rs_f64 = rs.F64; 
        for (int j=0; j < nd; ++j)
          rs_i32[rs_shape_base+j] = ws_i32[shape_base+j];

        // Offsets start at zero; each output element k then records its end offset at k+1.
        rs_i32[rs_ptr_base] = 0;
        if (nc_o > 0)
          rs_i32[rs_codeptr_base] = 0;

        // i walks the original elements, j the sorted order and k the output elements; ic_o and
        // inzi are the running atom and term positions.
        int ic_o = 0,inzi=0;
        for (int i = 0, j = 0, k = 0; i < nelem || j < nelem; ++k)
        {
          // itemp is the original element whose mirrored key is ithis.
          int itemp          = j < nelem ? xs_i32[srcsp+j] : -1;
          long isp           = i < nelem ? ws_i64[sp_base+i] : -1;
          long ithis         = j < nelem ? xs_i64[tempsp_i64+j] : -1;
          // The key exists only among the originals, so there is no partner and only half of this
          // element's terms are written.
          if (i < nelem && (j >= nelem || isp < ithis))
          {
            if (nc_o == 0)
            {
              for (int p1 = ws_i32[ptr_base+i],p2 = ws_i32[ptr_base+i+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1]*0.5;
                ++inzi;
              }
            }
            else
            {
              for (int p1 = ws_i32[ptr_base+i],p2 = ws_i32[ptr_base+i+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1]*0.5;
                for (int p3 = ws_i32[codeptr_base+p1], p4 = ws_i32[codeptr_base+p1+1]; p3 < p4; ++p3,++ic_o)
                {
                  rs_i32[rs_code_base+ic_o] = ws_i32[code_base+p3];
                  rs_f64[rs_cconst_base+ic_o] = ws_f64[cconst_base+p3];
                }
                // Append the 0.5 multiply atom and the end atom after the copied atoms, then
                // record where this term's atoms stop.
                rs_i32[rs_code_base+ic_o] = TERM_SYM;
                rs_f64[rs_cconst_base+ic_o] = 0.5;
                ic_o++;
                rs_i32[rs_code_base+ic_o] = TERM_END;
                ic_o++;
                rs_i32[rs_codeptr_base+inzi+1] = ic_o;
                ++inzi;
              }
            }
            rs_i64[rs_sp_base+k] = isp;
            rs_i32[rs_ptr_base+k+1] = inzi;
            ++i;
          }
          else if (j < nelem && (i >= nelem || isp > ithis))
          {
            // The key exists only as a mirror, so the output element holds half of partner itemp's
            // terms under the mirrored key.
            if (nc_o == 0)
            {
              for (int p1 = ws_i32[ptr_base+itemp],p2 = ws_i32[ptr_base+itemp+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1]*0.5;
                ++inzi;
              }
            }
            else 
            {
              for (int p1 = ws_i32[ptr_base+itemp],p2 = ws_i32[ptr_base+itemp+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1]*0.5;
                for (int p3 = ws_i32[codeptr_base+p1], p4 = ws_i32[codeptr_base+p1+1]; p3 < p4; ++p3,++ic_o)
                {
                  rs_i32[rs_code_base+ic_o] = ws_i32[code_base+p3];
                  rs_f64[rs_cconst_base+ic_o] = ws_f64[cconst_base+p3];
                }
                rs_i32[rs_code_base+ic_o] = TERM_SYM;
                rs_f64[rs_cconst_base+ic_o] = 0.5;
                ic_o++;
                rs_i32[rs_code_base+ic_o] = TERM_END;
                ic_o++;
                rs_i32[rs_codeptr_base+inzi+1] = ic_o;
                ++inzi;
              }
            }
            rs_i64[rs_sp_base+k] = ithis;
            rs_i32[rs_ptr_base+k+1] = inzi;
            ++j;
          }
          else 
          {
            // The key is in both lists, so itemp is element i's mirror partner. Off the diagonal
            // they are distinct elements, and each contributes its terms at half coefficient.
            if ((isp%ssize2[0]/ssize2[1]) != (isp%ssize2[2]/ssize2[3]))
            {
              // nic_o restarts at this element's first term because inzi has already run past both
              // term lists, and the atom pointers must follow the same term order.
              int nic_o = inzi;

              for (int p1 = ws_i32[ptr_base+i],p2 = ws_i32[ptr_base+i+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1]*0.5;
                inzi++;
              }

              for (int p1 = ws_i32[ptr_base+itemp],p2 = ws_i32[ptr_base+itemp+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1]*0.5;
                inzi++;
              }
              if (nc_o > 0)
              {
                for (int p1 = ws_i32[ptr_base+i],p2 = ws_i32[ptr_base+i+1]; p1 < p2; ++p1)
                {
                  for (int p3 = ws_i32[codeptr_base+p1],p4 = ws_i32[codeptr_base+p1+1]; p3 < p4; ++p3,++ic_o)
                  {
                    rs_i32[rs_code_base+ic_o] = ws_i32[code_base+p3];
                    rs_f64[rs_cconst_base+ic_o] = ws_f64[cconst_base+p3];
                  }

                  rs_i32[rs_code_base+ic_o] = TERM_SYM;
                  rs_f64[rs_cconst_base+ic_o] = 0.5;
                  ic_o++;
                  rs_i32[rs_code_base+ic_o] = TERM_END;
                  ic_o++;
                  rs_i32[rs_codeptr_base+nic_o+1] = ic_o;
                  nic_o++;
                }

                for (int p1 = ws_i32[ptr_base+itemp],p2 = ws_i32[ptr_base+itemp+1]; p1 < p2; ++p1)
                {
                  for (int p3 = ws_i32[codeptr_base+p1],p4 = ws_i32[codeptr_base+p1+1]; p3 < p4; ++p3,++ic_o)
                  {
                    rs_i32[rs_code_base+ic_o] = ws_i32[code_base+p3];
                    rs_f64[rs_cconst_base+ic_o] = ws_f64[cconst_base+p3];
                  }
                  rs_i32[rs_code_base+ic_o] = TERM_SYM;
                  rs_f64[rs_cconst_base+ic_o] = 0.5;
                  ic_o++;
                  rs_i32[rs_code_base+ic_o] = TERM_END;
                  ic_o++;
                  rs_i32[rs_codeptr_base+nic_o+1] = ic_o;
                  nic_o++;
                }

              }

              rs_i64[rs_sp_base+k] = isp;
              rs_i32[rs_ptr_base+k+1] = inzi;
              ++i;++j;
            }	
            else
            {
              // On the diagonal an element is its own mirror, so its terms and atoms are copied
              // once, with no halving and no extra atoms.
              int nic_o = inzi;
              // Diagonal element
              for (int p1 = ws_i32[ptr_base+i],p2 = ws_i32[ptr_base+i+1]; p1 < p2; ++p1)
              {
                rs_i64[rs_nidxs_base+inzi] = ws_i64[nidxs_base+p1];
                rs_f64[rs_cof_base+inzi]   = ws_f64[cof_base+p1];
                inzi++;
              }
              if (nc_o > 0)
              {
                for (int p1 = ws_i32[ptr_base+i],p2 = ws_i32[ptr_base+i+1]; p1 < p2; ++p1)
                {
                  for (int p3 = ws_i32[codeptr_base+p1],p4 = ws_i32[codeptr_base+p1+1]; p3 < p4; ++p3,++ic_o)
                  {
                    rs_i32[rs_code_base+ic_o] = ws_i32[code_base+p3];
                    rs_f64[rs_cconst_base+ic_o] = ws_f64[cconst_base+p3];
                  }
                  rs_i32[rs_codeptr_base+nic_o+1] = ic_o;
                  nic_o++;
                }
              }

              rs_i64[rs_sp_base+k] = ws_i64[sp_base+i];
              rs_i32[rs_ptr_base+k+1] = inzi;
              ++i;++j;
            }
          }
        }
        // The written term count must match the precount that sized the allocation.
        if (inzi != nzi)
          throw new UnexpectedError("Internal: Invalid nzi");

      }
      else
      {
        // Dense 

        nnz_o = nelem;
        // Dense path: every position is an element. Count as if all elements were off-diagonal,
        // then subtract the surplus of the diagonal ones below. For example, a 2x2 input with one
        // term per entry gives 8-2=6 terms.
        nzi   = nnz*2;
        nc_o  = ncodeatom > 0 ? 2*ncodeatom + 4*nnz : 0;

        // Visits exactly the diagonal positions, since ix1 fills both symmetric blocks.
        for (int ix0=0; ix0 < ssize[0]; ++ix0)
          for (int ix2 = 0; ix2 < ssize[2]; ++ix2)
            for (int ix4 = 0; ix4 < ssize[4]; ++ix4)
              for (int ix1 = 0; ix1 < ssize[1]; ++ix1)
              {
                long ix  = ssize2[0]*ix0+ssize2[1]*ix1+ssize2[2]*ix2+
                  ssize2[3]*ix1+ssize2[4]*ix4;
                nzi -= ws_i32[ptr_base+ix+1]-ws_i32[ptr_base+ix];
                if (ncodeatom > 0)
                  nc_o -= (ws_i32[codeptr_base+ws_i32[ptr_base+ix+1]]-
                           ws_i32[codeptr_base+ws_i32[ptr_base+ix]]+4*(ws_i32[ptr_base+ix+1]-ws_i32[ptr_base+ix]));
              }

        rs.Alloc_expr(nd,nnz_o,nzi,false,nc_o);

        int rs_ptr_base        = rs.Ptr_base;
        int rs_shape_base      = rs.Shape_base;
        int rs_code_base       = rs.Code_base;
        int rs_codeptr_base    = rs.Codeptr_base;
        int rs_nidxs_base      = rs.Nidxs_base;
        int rs_cof_base        = rs.Cof_base;
        int rs_cconst_base     = rs.Cconst_base;

        int[]    rs_i32 = rs.I32;
        long[]   rs_i64 = rs.I64;
        double[] rs_f64 = rs.F64; 

        // k is the output element, rsc_o the atom position and rsi the term position.
        int k = 0,rsc_o = 0,rsi=0;
        for (int j = 0; j < nd; ++j) 
          rs_i32[rs_shape_base+j] = ws_i32[shape_base+j];

        rs_i32[rs_ptr_base] = 0;
        if (nc_o > 0)
          rs_i32[rs_codeptr_base] = 0;

        // The loops run in row-major order of (i0,i1,i2,j1,j2), so k equals the linear index of
        // the current position and serves directly as the input element.
        for (int i0 = 0, szi0 = ssize[0]; i0 < szi0; ++i0)
          for (int i1 = 0, szi1 = dim; i1 < szi1; ++i1)
            for (int i2 = 0, szi2 = ssize[2]; i2 < szi2; ++i2)
              for (int j1 = 0, szj1 = dim; j1 < szj1; ++j1)
                for (int j2 = 0, szj2 = ssize[4]; j2 < szj2; ++j2)
                  if (i1 != j1) 
                  {
                    // offdiagonal (i0,i1,i2,j1,j2)=(i0,j1,i2,i1,j2)
                    if (nc_o == 0)
                    {
                      for (int p = ws_i32[ptr_base+k], e = ws_i32[ptr_base+k+1]; p < e; ++p)
                      {
                        rs_i64[rs_nidxs_base+rsi] = ws_i64[nidxs_base+p];
                        rs_f64[rs_cof_base+rsi]  = ws_f64[cof_base+p]*0.5;
                        rsi++;
                      }
                      // Partner index with i1 and j1 swapped; j2 needs no stride because ssize2[4]
                      // is 1.
                      long ix2 = i0*ssize2[0]+j1*ssize2[1]+i2*ssize2[2]+i1*ssize2[3]+j2;

                      for (int p = ws_i32[ptr_base+ix2], e = ws_i32[ptr_base+ix2+1]; p < e; ++p)
                      {
                        rs_i64[rs_nidxs_base+rsi] = ws_i64[nidxs_base+p];
                        rs_f64[rs_cof_base+rsi]  = ws_f64[cof_base+p]*0.5;
                        rsi++;
                      }
                    }
                    else
                    {
                      for (int p = ws_i32[ptr_base+k], e = ws_i32[ptr_base+k+1]; p < e; ++p)
                      {
                        rs_i64[rs_nidxs_base+rsi] = ws_i64[nidxs_base+p];
                        rs_f64[rs_cof_base+rsi]  = ws_f64[cof_base+p]*0.5;

                        for (int pc = ws_i32[codeptr_base+p], ec = ws_i32[codeptr_base+p+1]; pc < ec; ++pc,++rsc_o)
                        {
                          rs_i32[rs_code_base+rsc_o] = ws_i32[code_base+pc];
                          rs_f64[rs_cconst_base+rsc_o] = ws_f64[cconst_base+pc];

                        }
                        rs_i32[rs_code_base+rsc_o] = TERM_SYM;
                        rs_f64[rs_cconst_base+rsc_o] = 0.5;
                        ++rsc_o;
                        rs_i32[rs_code_base+rsc_o] = TERM_END;
                        ++rsc_o;
                        rs_i32[rs_codeptr_base+rsi+1] = rsc_o;
                        rsi++;
                      }

                      long ix2 = i0*ssize2[0]+j1*ssize2[1]+i2*ssize2[2]+i1*ssize2[3]+j2;

                      for (int p = ws_i32[ptr_base+ix2], e = ws_i32[ptr_base+ix2+1]; p < e; ++p)
                      {
                        rs_i64[rs_nidxs_base+rsi] = ws_i64[nidxs_base+p];
                        rs_f64[rs_cof_base+rsi]  = ws_f64[cof_base+p]*0.5;
                        for (int pc = ws_i32[codeptr_base+p], ec = ws_i32[codeptr_base+p+1]; pc < ec; ++pc,++rsc_o)
                        {
                          rs_i32[rs_code_base+rsc_o] = ws_i32[code_base+pc];
                          rs_f64[rs_cconst_base+rsc_o] = ws_f64[cconst_base+pc];
                        }
                        rs_i32[rs_code_base+rsc_o] = TERM_SYM;
                        rs_f64[rs_cconst_base+rsc_o] = 0.5;
                        ++rsc_o;
                        rs_i32[rs_code_base+rsc_o] = TERM_END;
                        ++rsc_o;
                        rs_i32[rs_codeptr_base+rsi+1] = rsc_o;
                        rsi++;
                      }
                    }
                    rs_i32[rs_ptr_base+k+1] = rsi;
                    k++;
                  }
                  else 
                  {
                    // Diagonal (i0,i1,i2,i1,j2), item x is (i0,i1,i2,j1,j2)
                    if (nc_o == 0)
                      for (int p = ws_i32[ptr_base+k], e = ws_i32[ptr_base+k+1]; p < e; ++p)
                      {
                        rs_i64[rs_nidxs_base+rsi] = ws_i64[nidxs_base+p];
                        rs_f64[rs_cof_base+rsi]  = ws_f64[cof_base+p];
                        rsi++;
                      }
                    else
                      for (int p = ws_i32[ptr_base+k], e = ws_i32[ptr_base+k+1]; p < e; ++p)
                      {
                        rs_i64[rs_nidxs_base+rsi] = ws_i64[nidxs_base+p];
                        rs_f64[rs_cof_base+rsi]  = ws_f64[cof_base+p];
                        for (int pc = ws_i32[codeptr_base+p], ec = ws_i32[codeptr_base+p+1]; pc < ec; ++pc,++rsc_o)
                        {
                          rs_i32[rs_code_base+rsc_o] = ws_i32[code_base+pc];
                          rs_f64[rs_cconst_base+rsc_o] = ws_f64[cconst_base+pc];
                        }
                        rs_i32[rs_codeptr_base+rsi+1] = rsc_o;
                        rsi++;
                      }

                    rs_i32[rs_ptr_base+k+1] = rsi;
                    k++;
                  }

        // Both totals must agree with the precounts used for allocation.
        if (rsi!=nzi)
          throw new UnexpectedError("Internal: Invalid nnz");
        if (k != nnz_o)
          throw new UnexpectedError("Internal: Invalid nelem");
      }
      xs.Clear();
      // Reload the header of the new result so that Nnz, Nelem and Ptr_base describe it for the
      // final pointer checks.
      rs.Peek_expr();
      if (rs.Nnz != rs.I32[rs.Ptr_base+rs.Nelem])
        throw new UnexpectedError("Internal: Invalid ptr");
      if (rs.I32[rs.Ptr_base] != 0)
        throw new UnexpectedError("Internal: Invalid ptr");
    }
    public override String ToString()
    {
      return (new evnerel.fusion.Utils.StringBuffer())
        .A("ExprSymmetrize(symdim=(").A(Dim0).A(",").A(Dim1).A("),")
        .A(Expr.ToString()).A(")")
        .ToString();
    }
  }


}
