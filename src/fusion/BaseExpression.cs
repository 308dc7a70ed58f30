/*
 * Base for expression nodes. It holds the shape and owning model that the size, shape and
 * dimension queries read, sends evaluation through Recursive_eval (which can cache a node's
 * result), and builds pick, index and slice nodes over itself. Subclasses supply the four-argument
 * Eval, and the static ModelFrom helpers fold several operands' models into one, rejecting a mix
 * of distinct models.
 */
using System;

using evnerel.fusion.Utils;
using evnerel.fusion.impl;

namespace evnerel.fusion
{
  public abstract class BaseExpression : Expression
  {
    private int[] Shape;
    private Model Owner;

    /// <summary>
    /// Result kept from the first evaluation made with cache_eval set; Has_evaluation marks it as
    /// filled.
    /// </summary>
    private WorkStack Evaluated;
    private bool Has_evaluation;

    /// <summary>
    /// Implementations in this document leave their result on rs, use ws and xs for child results
    /// and scratch, and pass cache_eval on to their children.
    /// </summary>
    public abstract void Eval(WorkStack rs,
                              WorkStack ws,
                              WorkStack xs,
                              bool      cache_eval);



    public BaseExpression(Model owner, int[] shape)
    {
      this.Shape = shape;
      this.Owner = owner;
      this.Has_evaluation = false;
      this.Evaluated = null;
    }

    public override String ToString()
    {
      return "Expression()";
    }

    protected internal virtual void PrintStack(WorkStack rs)
    {
      int[]    rs_i32    = rs.I32;
      long[]   rs_i64    = rs.I64;
      double[] rs_f64    = rs.F64;
      int      ptr_base    = rs.Ptr_base;
      int      nidxs_base  = rs.Nidxs_base;
      int      cof_base    = rs.Cof_base;
      int      shape_base  = rs.Shape_base;

      int      codeptr_base   = rs.Codeptr_base;
      int      code_base      = rs.Code_base;
      int      cconst_base    = rs.Cconst_base;
      int      sp_base        = rs.Sp_base;

      int      nelem = rs.Nelem,
        nnz   = rs.Nnz,
        ncoda = rs.Ncodeatom,
        nd    = rs.Nd;
      bool     hassp = rs.Hassp;
    }

    /// <summary>
    /// With cache_eval false this is plain Eval. With it true, the first call evaluates and stores
    /// the result in a fresh WorkStack, and later calls replay that stored result into rs through
    /// Copy_expr without evaluating again.
    /// </summary>
    public virtual void Recursive_eval(WorkStack rs,
                                       WorkStack ws,
                                       WorkStack xs,
                                       bool      cache_eval)
    {

      if (cache_eval)
      {
        if (Has_evaluation)
        {
          this.Evaluated.Copy_expr(rs);
        }
        else
        {
          Eval(rs,ws,xs,cache_eval);
          this.Evaluated = new WorkStack();

          // When compression is asked for, ExprCompress writes the compressed result into
          // Evaluated, which is then copied back into rs, so the first call and later hits return
          // the same form.
          if (Compress_when_caching())
          {
            new ExprCompress(this).Eval_continue(Evaluated,rs,xs);
            this.Evaluated.Copy_expr(rs);
          }
          else
            rs.Copy_expr(Evaluated);

          // Set only after the cache is filled, so an exception in Eval leaves the node uncached.
          this.Has_evaluation = true;
        }  
      }
      else
        Eval(rs,ws,xs,cache_eval);
    }

    public virtual bool Compress_when_caching()
    {
      return false;
    }

    public virtual void Eval(WorkStack rs,
                             WorkStack ws,
                             WorkStack xs)
    {
      Recursive_eval(rs,ws,xs,false);
    }

    public virtual Expression Pick(int[,] indexrows)
    {
      return new ExprPick(this,indexrows);
    }

    /// <summary>
    /// Each index becomes its own one-column row, so {4,7} picks the entries at rows {4} and {7}.
    /// </summary>
    public virtual Expression Pick(int[] indexes)
    {
      int[,] pickidx = new int[indexes.Length,1];
      {
        int i = 0, n = indexes.Length;
        while (i < n)
        {
          pickidx[i,0] = indexes[i];
          ++i;
        }
      }
      return new ExprPick(this,pickidx);
    }

    /// <summary>
    /// The coordinates form one row, that is one multi-dimensional index, so exactly one element is
    /// picked; reshaping to the empty shape makes it a scalar.
    /// </summary>
    public virtual Expression Index(int[] indexes)
    {
      int[,] pickidx = new int[1,indexes.Length];
      {
        int i = 0, n = indexes.Length;
        while (i < n)
        {
          pickidx[0,i] = indexes[i];
          ++i;
        }
      }
      return new ExprReshape(new int[]{}, new ExprPick(this,pickidx));

    }

    public virtual Expression Index(int i)
    {
      int[,] pickidx = new int[1,1];
      pickidx[0,0] = i;
      return new ExprReshape(new int[]{}, new ExprPick(this,pickidx));
    }

    public virtual Expression Slice(int[] firsta, int[] lasta)
    {
      return new evnerel.fusion.ExprSlice(this, firsta, lasta);
    }

    public virtual Expression Slice(int first, int last)
    {
      return new evnerel.fusion.ExprSlice(this, new int[]{first}, new int[]{last});
    }

    public virtual long GetSize()
    {
      return evnerel.fusion.Set.Size(Shape);
    }

    public virtual int GetND()
    {
      return Shape.Length;
    }

    public virtual int GetDim(int d)
    {
      return Shape[d];
    }

    public virtual int[] GetShape()
    {
      return evnerel.fusion.Utils.Tools.Arraycopy(Shape);
    }
        
    public virtual Model GetModel()
    {
      return this.Owner;
    }


    /// <summary>
    /// Folds the operands' models from left to right. An empty array gives null, and ModelError is
    /// thrown as soon as two different non-null models meet.
    /// </summary>
    protected internal static Model ModelFrom(Expression[] es)
    {
      if (es.Length == 0)
        return null;

      Model m = es[0].GetModel();
      for (int i = 1, sz = es.Length; i < sz; ++i)
        m = ModelFrom(m,es[i]);
      return m;
    }

    protected internal static Model ModelFrom(Model m1, Expression e2)
    {
      return ModelFrom(m1,e2.GetModel());
    }

    protected internal static Model ModelFrom(Expression e1, Expression e2)
    {
      return ModelFrom(e1.GetModel(),e2.GetModel());
    }

    /// <summary>
    /// null means no model and yields to the other side. Two non-null models must be the same
    /// object: (null,m) gives m, (m,m) gives m, and (m,n) throws.
    /// </summary>
    protected internal static Model ModelFrom(Model m1, Model m2)
    {
      if (m1 == null)
        return m2;
      else
      {
        if (m2 != null && !Object.ReferenceEquals(m1,m2))
          throw new ModelError("Mixing different models");
        return m1;
      }
    }
  }


}
