/*
 * Stores a model parameter as a shape, a list of per-element indexes into the model's parameter
 * storage (Nidxs) and, when sparse, the ascending row-major flat offsets of the stored elements
 * (Sp). A null Sp means every element of the shape is stored, in row-major order. Pick, Index,
 * Slice, Transpose and Reshape never touch values: they build a new ParameterImpl over the same
 * model whose Nidxs are a subset or reordering of this one's, so reading or writing through the
 * result reaches the same model slots. Values are read and written only through
 * Model.GetParameterValue and SetParameterValue, keyed by Nidxs, and Eval emits one PARAM term per
 * stored element into a WorkStack.
 */
namespace evnerel.fusion
{
  using evnerel.fusion.Utils;

  /// <summary>
  /// This class represents a parameter in a model.
  /// </summary>
  public class ParameterImpl : Parameter, Expression
  {
    /// <summary>
    /// Constructs a clone of an existing parameter in a new model.
    /// </summary>
    /// <param name="other">the other parameter</param>
    /// <param name="model">the new model</param>
    protected internal ParameterImpl(ParameterImpl other, Model model)
    {
      // The Shape, Sp and Nidxs array references are taken from the other parameter as they are,
      // so both parameters share those arrays; only the model differs.
      this.Model = model;
      Shape     = other.Shape;
      Sp        = other.Sp;
      Size      = other.Size;
      Nidxs     = other.Nidxs;
    }

    /// <summary>
    /// Constructs a new parameter from its isolated parts.
    /// </summary>
    /// <param name="model">the model containing the parameter</param>
    /// <param name="shape">the shape of the parameter</param>
    /// <param name="sp">the sparsity pattern of the parameter</param>
    /// <param name="nidxs">the nonzero elements in the parameter</param>
    protected internal ParameterImpl(Model model, int[] shape, long[] sp, int[] nidxs)
    {
      this.Model = model;
      Shape = Utils.Tools.Arraycopy(shape);
      // Sp is kept as the given reference and must be null (dense) or hold ascending flat offsets,
      // one per entry of nidxs, because the lookups below rely on that order.
      Sp = sp;
      // Size is the total element count of the shape, stored or not.
      Size = Set.Size(shape);
      Nidxs = Utils.Tools.Arraycopy(nidxs);
    }

    /// <summary>
    /// Rebinds the same shape, sparsity and indexes to another model through the copying
    /// constructor.
    /// </summary>
    public virtual Parameter Clone(Model m)
    {
      return new ParameterImpl(this, m);
    }

    /// <summary>
    ///  Output the parameter as a string.
    /// </summary>
    /// <returns>a string representation of the parameter</returns>
    public override string ToString()
    {
      // Produces, for example, "Parameter((2,3),sparse)" for a sparse 2x3 parameter and
      // "Parameter(())" for a dense scalar.
      StringBuffer sb = new StringBuffer().A("Parameter((");
      if (Shape.Length > 0)
      {
        sb.A(Shape[0]);
        for (int i = 1; i < Shape.Length; ++i)
          sb.A(",").A(Shape[i]);
      }
      sb.A(")");
      if (Sp != null)
        sb.A(",sparse");
      sb.A(")");
      return sb.ToString();
    }

    /// <summary>
    /// Retrieves a subset of the parameter elements using the given list of multi-indexes.
    /// </summary>
    /// <param name="midxs">the list of multi-indexes into the parameter</param>
    /// <returns>the specified subparameter</returns>
    public virtual Parameter Pick(int[,] midxs)
    {
      // Each row of midxs is one multi-index, so it needs one column per dimension, and every
      // entry must lie within its dimension's extent.
      if (Shape.Length != midxs.GetLength(1))
        throw new IndexError("Invalid index");

      bool invalid = false;
      for (int i = 0; i < midxs.GetLength(0); ++i)
        for (int j = 0; j < midxs.GetLength(1); ++j)
          if (midxs[i, j] < 0 || midxs[i, j] >= Shape[j])
            invalid = true;

      if (invalid)
        throw new IndexError("Invalid index");

      // Row-major strides: for shape {2,3,4} this gives {12,4,1}, so multi-index {1,2,3} maps to
      // flat offset 12+8+3=23.
      int d = Shape.Length;
      long[] strides = new long[d];
      strides[d - 1] = 1;
      for (int i = 1; i < d; ++i)
        strides[d - i - 1] = strides[d - i] * Shape[d - i];

      // The result is always a vector with one element per row of midxs, in row order; repeated
      // rows give repeated elements.
      int[] shape2 = new int[] { midxs.GetLength(0) };
      long[] sp2 = null;
      int[] xnidxs;

      // Dense case: the flat offset indexes Nidxs directly, since every element is stored in
      // row-major order.
      if (Sp == null)
      {
        xnidxs = new int[midxs.GetLength(0)];
        for (int i = 0; i < midxs.GetLength(0); ++i)
        {
          long offs = 0;
          for (int j = 0; j < d; ++j)
            offs += strides[j] * midxs[i, j];
          xnidxs[i] = Nidxs[(int)offs];
        }
      }
      else
      {
        // First pass only counts picked positions present in Sp so the result arrays can be sized
        // exactly.
        int num_nz = 0;
        for (int i = 0; i < midxs.GetLength(0); ++i)
        {
          long offs = 0;
          for (int j = 0; j < d; ++j)
            offs += strides[j] * midxs[i, j];
          // A non-negative result from the binary search means the offset is a stored element; a
          // negative one means it is an implicit zero.
          if (0 <= CommonTools.BinarySearch(Sp, offs))
            num_nz++;
        }

        xnidxs = new int[num_nz];
        sp2 = new long[num_nz];
        int t = 0;
        for (int i = 0; i < midxs.GetLength(0); ++i)
        {
          long offs = 0;
          for (int j = 0; j < d; ++j)
            offs += strides[j] * midxs[i, j];
          // Second pass repeats the same offsets and search, now copying the found index and
          // recording the row number i as the element's position in the result.
          int idx = CommonTools.BinarySearch(Sp, offs);
          if (idx >= 0)
          {
            xnidxs[t] = Nidxs[idx];
            // Row numbers increase with i, so sp2 comes out ascending as the result's own sparsity
            // needs.
            sp2[t] = i;
            t++;
          }
        }

        // When every picked position was stored, the result is full and is returned as dense
        // instead of carrying a complete pattern.
        if (num_nz == midxs.GetLength(0))
          sp2 = null;
      }
      return new ParameterImpl(this.Model, shape2, sp2, xnidxs);
    }

    /// <summary>
    /// Explicit Expression member that forwards to the Parameter-typed Pick.
    /// </summary>
    Expression Expression.Pick(int[,] indexrows)
    {
      return Pick(indexrows);
    }

    /// <summary>
    /// Retrieves a subset of the parameter elements using the given list of indexes.
    /// </summary>
    /// <param name="idxs">the list of indexes into the parameter</param>
    /// <returns> the specified parameter in a array.</returns>
    public virtual Parameter Pick(int[] idxs)
    {
      // Only valid on a vector; each index must be within its single dimension.
      if (Shape.Length != 1)
        throw new IndexError("Invalid index");

      {
        bool invalid = false;
        for (int i = 0; i < idxs.Length; ++i)
          if (idxs[i] < 0 || idxs[i] >= Shape[0])
            invalid = true;

        if (invalid)
          throw new IndexError("Invalid index");
      }

      int[] xnidxs;
      long[] sp2 = null;
      if (Sp == null)
      {
        // For a dense vector element idxs[i] is at Nidxs[idxs[i]].
        xnidxs = Utils.Tools.Range(0, idxs.Length).Map(i => Nidxs[idxs[i]]);
      }
      else
      {
        // For a vector, Sp entries are plain positions, so each index is searched in Sp directly;
        // count first, then fill.
        int num_nz = 0;
        for (int i = 0; i < idxs.Length; ++i)
          if (CommonTools.BinarySearch(Sp, idxs[i]) >= 0)
            num_nz++;

        xnidxs = new int[num_nz];
        sp2 = new long[num_nz];
        for (int i = 0, j = 0; i < idxs.Length; ++i)
        {
          int idx = CommonTools.BinarySearch(Sp, idxs[i]);
          if (idx >= 0)
          {
            // The element's position in the result is its place i in the index list, so sp2 is
            // ascending.
            sp2[j] = i;
            xnidxs[j] = Nidxs[idx];
            ++j;
          }
        }

        // As in the multi-index Pick, a fully stored result drops its sparsity pattern.
        if (num_nz == idxs.Length)
          sp2 = null;
      }
      return new ParameterImpl(this.Model, new int[] { idxs.Length }, sp2, xnidxs);
    }

    Expression Expression.Pick(int[] indexes)
    {
      return Pick(indexes);
    }

    /// <summary>
    /// Retrieves an expression representing a subset of the elements of this expression.
    /// </summary>
    /// <param name="indexes">Select the element of the parameter using the specified element</param>
    /// <returns>the expressions containing the specified elements</returns>
    public virtual Expression Index(int[] indexes)
    {
      // Requires exactly one index per dimension, each within its extent; the result is a scalar
      // parameter with an empty shape.
      if (Shape.Length != indexes.Length)
        throw new DimensionError("Index has incorrect dimension");

      for (int i = 0; i < indexes.Length; ++i)
        if (indexes[i] < 0 || indexes[i] >= Shape[i])
          throw new IndexError("Index out of bounds");

      if (Sp == null)
      {
        int n = indexes.Length;
        // Row-major offset built by Horner's rule: shape {2,3,4} and indexes {1,2,3} give
        // ((1*3)+2)*4+3 = 23.
        long offset = indexes[0];
        for (int i = 1; i < n; ++i)
          offset = offset * Shape[i] + indexes[i];
        return new ParameterImpl(this.Model, new int[0], null, new int[] { Nidxs[(int)offset] });
      }
      else
      {
        int n = indexes.Length;
        long offset = indexes[0];
        for (int i = 1; i < n; ++i)
          offset = offset * Shape[i] + indexes[i];

        int k;
        // Linear scan to the first stored offset not below the target, relying on Sp being
        // ascending.
        for (k = 0; k < Sp.Length && Sp[k] < offset; ++k) ;

        // A stored element gives a dense scalar holding its index; otherwise the scalar is
        // returned as sparse with no stored elements, that is, an implicit zero.
        if (k < Sp.Length && Sp[k] == offset)
          return new ParameterImpl(this.Model, new int[0], null, new int[] { Nidxs[k] });
        else
          return new ParameterImpl(this.Model, new int[0], new long[] { }, new int[] { });
      }
    }

    /// <summary>
    /// Retrieves an expression representing a subset of the elements of this vector expression.
    /// </summary>
    /// <param name="i">The index into the vector parameter</param>
    /// <returns>the expressions containing the specified element</returns>
    public virtual Expression Index(int i)
    {
      // Vector form of Index: i is both the flat offset and the value compared against Sp.
      if (Shape.Length != 1)
        throw new DimensionError("Index has incorrect dimension");
      if (i < 0 || i >= Shape[0])
        throw new IndexError("Index out of bounds");

      if (Sp == null)
      {
        return new ParameterImpl(this.Model, new int[] { }, null, new int[] { Nidxs[i] });
      }
      else
      {
        int k;
        for (k = 0; k < Sp.Length && Sp[k] < i; ++k) ;
        if (k < Sp.Length && Sp[k] == i)
          return new ParameterImpl(this.Model, new int[] { }, null, new int[] { Nidxs[k] });
        // Missing element: sparse scalar with an empty pattern and no indexes.
        return new ParameterImpl(this.Model, new int[] { }, new long[] { }, new int[] { });
      }
    }

    /// <summary>
    /// Writes this parameter into rs as an expression with one term per stored element; ws, xs and
    /// cache_eval are not read here.
    /// </summary>
    public virtual void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      int d = Shape.Length;
      int nidxs = Nidxs.Length;
      bool sparse = Sp != null;
      // Sizes the expression for d dimensions and nidxs terms, one per stored element, with the
      // sparse flag taken from Sp.
      rs.Alloc_expr(d, nidxs, Nidxs.Length, sparse, Nidxs.Length);
      int[] rs_i32 = rs.I32;
      long[] rs_i64 = rs.I64;
      double[] rs_f64 = rs.F64;
      int ptrb = rs.Ptr_base;
      int nidxsb = rs.Nidxs_base;
      int cofb = rs.Cof_base;
      int shapeb = rs.Shape_base;
      int codeptrb = rs.Codeptr_base;
      int code = rs.Code_base;
      int cconsts = rs.Cconst_base;
      int sparsity = rs.Sp_base;
      // Variable indexes and coefficients are zeroed for every term; the parameter's contribution
      // is carried by the code and constant written below.
      rs_i32[ptrb + 0] = 0;
      for (int i = 0; i < d; ++i)
        rs_i32[shapeb + i] = Shape[i];
      for (int i = 0; i < nidxs; ++i)
        rs_i64[nidxsb + i] = 0;
      for (int i = 0; i < nidxs; ++i)
        rs_f64[cofb + i] = 0.0;
      // Pointers 0..nidxs give each stored element exactly one term, so element i owns term i.
      for (int i = 0; i < nidxs + 1; ++i)
        rs_i32[ptrb + i] = i;

      if (nidxs > 0)
      {
        // One code entry per term, so the code pointers are also 0..nidxs; skipped entirely when
        // nothing is stored.
        for (int i = 0; i < nidxs + 1; ++i)
          rs_i32[codeptrb + i] = i;
        // The sparsity section is filled only for sparse parameters, copying Sp unchanged.
        if (sparse)
          for (int i = 0; i < nidxs; ++i)
            rs_i64[sparsity + i] = Sp[i];
        for (int i = 0; i < nidxs; ++i)
        {
          // The PARAM code and the index stored as a double in the constant slot identify the term
          // as a parameter reference.
          rs_i32[code + i] = (int)Opr.PARAM; rs_f64[cconsts + i] = Nidxs[i];
        }
      }
    }
    /// <summary>
    /// Parameters report that cached evaluations are not compressed.
    /// </summary>
    public virtual bool Compress_when_caching() { return false; }

    /// <summary>
    /// The three-stack Eval goes through Recursive_eval with caching off, which in turn calls the
    /// four-argument Eval.
    /// </summary>
    public virtual void Eval(WorkStack rs, WorkStack ws, WorkStack xs)
    {
      Recursive_eval(rs, ws, xs, false);
    }
    public virtual void Recursive_eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval)
    {
      Eval(rs, ws, xs, cache_eval);
    }

    /// <summary>
    /// Writes this parameter's flat offsets into dest starting at offset; dest needs room for
    /// Nidxs.Length entries.
    /// </summary>
    public virtual void GetSp(long[] dest, int offset)
    {
      // Dense parameters report the positions 0..n-1, since every element is stored in order.
      if (Sp != null)
        for (int i = 0; i < Sp.Length; ++i)
          dest[i + offset] = Sp[i];
      else
        for (int i = 0; i < Nidxs.Length; ++i)
          dest[i + offset] = i;
    }

    /// <summary>
    /// Sparse exactly when a sparsity pattern is held.
    /// </summary>
    public virtual bool IsSparse()
    {
      return Sp != null;
    }

    /// <summary>
    /// Each dimension i keeps the half-open range [astart[i], astop[i]), which must be non-empty
    /// and inside the shape; the result shape is astop minus astart.
    /// </summary>
    public virtual Parameter Slice(int[] astart, int[] astop)
    {
      if (astart.Length != astop.Length || astart.Length != Shape.Length)
        throw new DimensionError("Invalid index dimension");

      int d = astart.Length;
      for (int i = 0; i < d; ++i)
        if (astart[i] < 0 || astart[i] >= astop[i] || astop[i] > Shape[i])
          throw new IndexError("Invalid index");

      long[] strides = new long[d];
      strides[d - 1] = 1;
      for (int i = 1; i < d; ++i)
        strides[d - i - 1] = strides[d - i] * Shape[d - i];

      int[] pos = new int[d];
      // For example slicing shape {3,4} with start {1,1} and stop {3,3} gives shape {2,2}.
      int[] shape = Utils.Tools.Range(0, d).Map(i => astop[i] - astart[i]);

      // Dense case: the result holds the product of the new extents as its element count.
      if (Sp == null)
      {
        // count the new indexes
        int cnt = 1; for (int i = 0; i < d; ++i) cnt *= shape[i];
        int[] xnidxs = new int[cnt];

        for (int k = 0, p = 0; p < Nidxs.Length; ++p)
        {
          // Recovers the multi-index of flat position p: with shape {3,4}, strides {4,1}, p=6
          // gives {1,2}.
          for (int i = 0; i < d; ++i)
            pos[i] = (int)(p / strides[i]) % Shape[i];
          bool inrange = true;
          for (int i = 0; i < d; ++i)
            inrange &= astart[i] <= pos[i] && pos[i] < astop[i];

          // Walking p in row-major order and keeping in-range elements yields the slice in its own
          // row-major order.
          if (inrange)
          {
            xnidxs[k] = Nidxs[p];
            k++;
          }
        }

        return new ParameterImpl(this.Model, shape, null, xnidxs);
      }
      else
      {
        // count the new indexes
        int num_nz = 0;
        // Sparse case: first count stored elements whose multi-index falls inside the slice.
        for (int i = 0; i < Nidxs.Length; ++i)
        {
          for (int j = 0; j < d; ++j)
            pos[j] = (int)(Sp[i] / strides[j]) % Shape[j];
          bool inrange = true;
          for (int j = 0; j < d; ++j)
            inrange &= astart[j] <= pos[j] && pos[j] < astop[j];
          if (inrange)
            num_nz++;
        }

        // construct new sparsity pattern
        int[] nidxs1 = new int[num_nz];
        long[] sp1 = new long[num_nz];
        // Strides of the new shape, used to re-encode kept elements relative to the slice's
        // origin.
        long[] strides1 = new long[d];
        strides1[d - 1] = 1;
        for (int i = 1; i < d; ++i)
          strides1[d - i - 1] = strides1[d - i] * shape[d - i];
        int k1 = 0;
        for (int k = 0; k < Nidxs.Length; ++k)
        {
          for (int j = 0; j < d; ++j)
            pos[j] = (int)(Sp[k] / strides[j]) % Shape[j];
          bool inrange = true;
          for (int j = 0; j < d; ++j)
            inrange &= astart[j] <= pos[j] && pos[j] < astop[j];
          if (inrange)
          {
            // Shifts the position by astart and flattens with the new strides; in the {3,4}
            // example above, offset 6 becomes (1-1)*2+(2-1)*1 = 1. Because Sp is ascending, the
            // new offsets are too.
            long offs = 0;
            for (int i = 0; i < d; ++i)
              offs += (pos[i] - astart[i]) * strides1[i];
            sp1[k1] = offs;
            nidxs1[k1] = Nidxs[k];
            k1++;
          }
        }

        // Unlike Pick, a sparse slice stays sparse even if it turns out fully stored.
        return new ParameterImpl(this.Model, shape, sp1, nidxs1);
      }
    }

    Expression Expression.Slice(int[] firsta, int[] lasta)
    {
      return Slice(firsta, lasta);
    }

    /// <summary>
    /// Scalars are returned as they are; a vector becomes a 1 x n row, whose row-major offsets
    /// equal the vector positions, so Sp and Nidxs are reused.
    /// </summary>
    public virtual Parameter Transpose()
    {
      if (Shape.Length == 0)
        return this;
      else if (Shape.Length == 1)
        return new ParameterImpl(this.Model, new int[] { 1, Shape[0] }, Sp, Nidxs);
      else if (Shape.Length == 2)
      {
        int m = Shape[0];
        int n = Shape[1];

        int[] xshape = new int[] { n, m };
        // Sparse matrix transpose by counting sort on the column index of each stored element.
        if (Sp != null)
        {
          int[] nidxs1 = new int[Nidxs.Length];
          long[] sp1 = new long[Sp.Length];
          // inds first counts elements per column (shifted by one slot); the prefix sum then turns
          // it into each column's start position in the output.
          int[] inds = new int[n + 1];
          for (int i = 0; i < Sp.Length; ++i)
            inds[1 + (int)(Sp[i] % n)] += 1;

          for (int i = 0; i < n; ++i)
            inds[i + 1] += inds[i];

          // Since Sp is ascending row-major, elements of one column arrive in increasing row
          // order, so each output row is filled in ascending order and sp1 stays sorted.
          for (int p = 0; p < Sp.Length; ++p)
          {
            long R = Sp[p] / n;
            long C = Sp[p] % n;
            nidxs1[inds[(int)C]] = Nidxs[p];
            // Element (R,C) of the m x n matrix becomes (C,R) of the n x m result, offset C*m+R.
            // Example: m=2, n=3, Sp {1,3,5} gives sp1 {1,2,5}.
            sp1[inds[(int)C]] = C * m + R;
            inds[(int)C]++;
          }
          return new ParameterImpl(this.Model, xshape, sp1, nidxs1);
        }
        else
        {
          // need to work a bit for transpose
          int ptr = 0;
          // Dense case: builds the row-major index list of the n x m result in a buffer that
          // starts at 1024 entries and doubles when full.
          int[] perm1 = new int[1024];
          for (int i = 0; i < n; ++i)
            for (int j = 0; j < m; ++j)
            {
              if (ptr >= perm1.Length)
              {
                int[] perm2 = new int[perm1.Length * 2];
                System.Array.Copy(perm1, 0, perm2, 0, perm1.Length);
                perm1 = perm2;
              }

              // Output position (i,j) takes input element (j,i), which is at row-major offset
              // j*n+i in the m x n input.
              perm1[ptr] = Nidxs[j * n + i];
              ptr++;
            }
          // Trims the buffer to exactly m*n entries so Nidxs matches the element count.
          if (perm1.Length > ptr)
          {
            int[] perm2 = new int[ptr];
            System.Array.Copy(perm1, 0, perm2, 0, ptr);
            perm1 = perm2;
          }
          return new ParameterImpl(this.Model, xshape, null, perm1);
        }
      }
      // Parameters with three or more dimensions cannot be transposed.
      throw new DimensionError("Invalid shape for transpose");
    }

    /// <summary>
    /// Vector slice of the half-open range [start, stop), which must be non-empty and within Size.
    /// </summary>
    public virtual Parameter Slice(int start, int stop)
    {
      if (Shape.Length != 1)
        throw new DimensionError("Invalid index dimension");
      if (start < 0 || start >= stop || stop > Size)
        throw new IndexError("Invalid index");

      if (Sp == null)
      {
        int[] shape1 = new int[] { stop - start };
        int[] nidxs1 = Utils.Tools.Range(start, stop).Map(i => Nidxs[i]);
        return new ParameterImpl(this.Model, shape1, null, nidxs1);
      }
      else
      {
        // Sparse vector: keep stored positions in range and shift them down by start, keeping
        // their ascending order.
        int num_nz = 0;
        for (int i = 0; i < Sp.Length; ++i)
          if (start <= Sp[i] && Sp[i] < stop)
            num_nz++;
        int[] nidxs1 = new int[num_nz];
        long[] sp = new long[num_nz];
        for (int i = 0, idx = 0; idx < Sp.Length; ++idx)
          if (start <= Sp[idx] && Sp[idx] < stop)
          {
            nidxs1[i] = Nidxs[idx];
            sp[i] = Sp[idx] - start;
            i++;
          }
        return new ParameterImpl(this.Model, new int[] { stop - start }, sp, nidxs1);
      }
    }

    Expression Expression.Slice(int first, int last)
    {
      return Slice(first, last);
    }

    /// <summary>
    /// Only the total element count must match; row-major flat offsets are unchanged by a reshape,
    /// so Sp and Nidxs carry over as they are.
    /// </summary>
    public virtual Parameter Reshape(int[] dims)
    {
      if (Set.Size(dims) != Set.Size(Shape))
        throw new DimensionError("Incompatible shape for resize");
      return new ParameterImpl(this.Model, dims, Sp, Nidxs);
    }

    /// <summary>
    /// Wraps this parameter in an ExprParameter.
    /// </summary>
    public virtual Expression AsExpr()
    {
      return new ExprParameter(this);
    }

    /// <summary>
    /// Size-related getters: GetSize counts every element of the shape, GetNumNonzero only the
    /// stored ones.
    /// </summary>
    public virtual long GetSize() { return Set.Size(Shape); }
    public virtual int GetNumNonzero() { return Nidxs.Length; }
    public virtual int GetND() { return Shape.Length; }
    public virtual int[] GetShape() { return Utils.Tools.Arraycopy(Shape); }
    public virtual int GetDim(int i) { return Shape[i]; }
    public virtual void GetAllIndexes(int[] dst, int ofs) { for (int i = 0; i < Nidxs.Length; ++i) dst[ofs + i] = Nidxs[i]; }
    public virtual int GetIndex(int i) { return Nidxs[i]; }
    /// <summary>
    /// Values are fetched from the model by this parameter's indexes, in stored-element order.
    /// </summary>
    public virtual double[] GetValue() { return Model.GetParameterValue(Nidxs); }

    /// <summary>
    /// Accepts a full matrix of the parameter's 2-D shape; for a sparse parameter only entries at
    /// stored positions are used.
    /// </summary>
    public virtual void SetValue(double[,] values2)
    {
      if (GetND() != 2 || values2.GetLength(0) != Shape[0] || values2.GetLength(1) != Shape[1])
        throw new LengthError("Mismatching value shape");

      // Dense: flattens row by row to match the row-major order of Nidxs.
      if (Sp == null)
      {
        double[] values = new double[Shape[0] * Shape[1]];
        for (int i = 0; i < Shape[0]; ++i)
          for (int j = 0; j < Shape[1]; ++j)
            values[i * Shape[1] + j] = values2[i, j];
        Model.SetParameterValue(Nidxs, values);
      }
      else
      {
        // Sparse: each flat offset is split back into row and column; with Shape[1]=4, offset 6
        // reads values2[1,2].
        double[] values = new double[Sp.Length];
        for (int i = 0; i < Sp.Length; ++i)
          values[i] = values2[Sp[i] / Shape[1], Sp[i] % Shape[1]];
        Model.SetParameterValue(Nidxs, values);
      }
    }

    /// <summary>
    /// A sparse parameter takes a full-length flat array and gathers its stored positions; a dense
    /// one takes exactly one value per stored element.
    /// </summary>
    public virtual void SetValue(double[] values)
    {
      if (Sp != null)
      {
        if (values.Length != GetSize())
          throw new LengthError("Length of value array is incorrect");

        double[] v = new double[Nidxs.Length];
        for (int i = 0; i < Nidxs.Length; ++i)
          v[i] = values[Sp[i]];
        Model.SetParameterValue(Nidxs, v);
      }
      else
      {
        if (values.Length != Nidxs.Length)
          throw new LengthError("Length of value array is incorrect for sparse parameter");

        Model.SetParameterValue(Nidxs, values);
      }
    }

    /// <summary>
    /// Assigns the same value to every entry of an array of length Size and passes it with this
    /// parameter's indexes.
    /// </summary>
    public virtual void SetValue(double value)
    {
      double[] values = new double[Size];

      for (long i = 0; i < Size; ++i)
        values[i] = value;

      Model.SetParameterValue(Nidxs, values);
    }
    public virtual Model GetModel()
    {
      return Model;
    }

    /// <summary>
    /// Total number of elements of Shape.
    /// </summary>
    private long Size = 0;
    /// <summary>
    /// Per stored element, its index into the model's parameter storage, in the order of Sp or,
    /// when dense, in row-major order.
    /// </summary>
    private int[] Nidxs;
    /// <summary>
    /// Ascending row-major flat offsets of the stored elements, or null when every element is
    /// stored.
    /// </summary>
    private long[] Sp = null;

    /// <summary>
    /// Extent of each dimension; empty for a scalar.
    /// </summary>
    private int[] Shape = null;
    /// <summary>
    /// Model whose parameter storage Nidxs refers to and through which values are read and written.
    /// </summary>
    private Model Model = null;
  }
}
