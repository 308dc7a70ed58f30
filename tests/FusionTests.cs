/*
 * Tests the fusion expression layer. Variables and parameters are made on a Model, wrapped in
 * nodes such as condense, reshape, scalar multiply, cross dot, symmetrize, pick, index, slice and
 * transpose, and evaluated on fresh WorkStacks. Eval pushes one result frame, Show renders it
 * through Peek_expr, and Eval then pops it and checks that nothing is left. The text form makes
 * every term visible, including the code atoms that parameters add. Further tests cover evaluation
 * caching, parameter values, domain terms, Debug and file output, model mixing, and the exact
 * messages of rejected constructions.
 */
using System;
using System.IO;
using System.Text;
using evnerel.fusion;
using Xunit;

namespace evnerel.Tests
{
  public class FusionTests
  {
    /* Evaluates e on three fresh stacks and writes its frame as text: the shape, S(parse) or
       D(ense), then per element "position=terms", a term "cof*index" with its code atoms in
       brackets (P slot, M constant, E). Checks that rs holds that one frame and ws is empty. */
    static string Eval(Expression e, bool cache = false)
    {
      // Fresh stacks for every call keep frames from earlier evaluations out of the result.
      WorkStack rs = new WorkStack(), ws = new WorkStack(), xs = new WorkStack();
      e.Recursive_eval(rs, ws, xs, cache);
      string s = Show(rs);
      rs.Pop_expr();
      // After the pop, zero-length allocations on all three arrays must report offset 0, meaning
      // the evaluation left nothing behind in rs or ws.
      Assert.Equal(new[] { 0, 0, 0 }, new[] { rs.Alloci32(0), rs.Alloci64(0), rs.Allocf64(0) });
      Assert.Equal(new[] { 0, 0, 0 }, new[] { ws.Alloci32(0), ws.Alloci64(0), ws.Allocf64(0) });
      return s;
    }

    static string Show(WorkStack rs)
    {
      // Peek_expr loads the top frame's bases and counts into rs without popping it, so Show can
      // be called again on the same frame.
      rs.Peek_expr();
      int[] i32 = rs.I32; long[] i64 = rs.I64; double[] f64 = rs.F64;
      StringBuilder b = new StringBuilder();
      for (int d = 0; d < rs.Nd; ++d)
        b.Append(d > 0 ? "x" : "").Append(i32[rs.Shape_base + d]);
      b.Append(rs.Hassp ? " S" : " D");
      // Ptr is a row pointer: element k owns terms ptr[k] up to but not including ptr[k+1]. It
      // must start at 0 and end at Nnz.
      Assert.Equal(0, i32[rs.Ptr_base]);
      Assert.Equal(rs.Nnz, i32[rs.Ptr_base + rs.Nelem]);
      for (int k = 0; k < rs.Nelem; ++k)
      {
        // Sparse frames print their stored linear position; dense frames print the element number,
        // which is the same thing.
        b.Append(' ').Append(rs.Hassp ? i64[rs.Sp_base + k] : k).Append('=');
        for (int t = i32[rs.Ptr_base + k]; t < i32[rs.Ptr_base + k + 1]; ++t)
        {
          b.Append(t > i32[rs.Ptr_base + k] ? "+" : "").Append(f64[rs.Cof_base + t]).Append('*').Append(i64[rs.Nidxs_base + t]);
          // Frames without code atoms, meaning no parameters took part, print no brackets at all.
          if (rs.Ncodeatom == 0)
            continue;
          b.Append('[');
          for (int c = i32[rs.Codeptr_base + t]; c < i32[rs.Codeptr_base + t + 1]; ++c)
          {
            int op = i32[rs.Code_base + c];
            b.Append(c > i32[rs.Codeptr_base + t] ? " " : "");
            // Any other opcode prints "?" and its number, so an unexpected atom shows up in the
            // failing text.
            b.Append(op == (int)Opr.PARAM ? "P" + f64[rs.Cconst_base + c] : op == (int)Opr.MUL ? "M" + f64[rs.Cconst_base + c] : op == (int)Opr.POS ? "E" : "?" + op);
          }
          b.Append(']');
        }
      }
      if (rs.Ncodeatom > 0)
        Assert.Equal(rs.Ncodeatom, i32[rs.Codeptr_base + rs.Nnz]);
      return b.ToString();
    }

    /* A node that counts its evaluations; it may ask for compression when caching. */
    class Counted : BaseExpression
    {
      /// <summary>
      /// Number of times Eval actually ran; the caching test expects it to stay at 1.
      /// </summary>
      public int Calls;
      public bool Compress;
      Expression E;
      /// <summary>
      /// Takes model and shape from the wrapped expression so the wrapper matches it exactly.
      /// </summary>
      public Counted(Expression e) : base(e.GetModel(), e.GetShape()) { E = e; }
      public override void Eval(WorkStack rs, WorkStack ws, WorkStack xs, bool cache_eval) { Calls++; E.Recursive_eval(rs, ws, xs, cache_eval); }
      public override bool Compress_when_caching() { return Compress; }
    }

    [Fact]
    public void VariableEvaluatesOneTermPerElement()
    {
      Model M = new Model();
      Variable x = M.Variable(2, 3);
      Variable y = M.Variable(new[] { 3, 3 }, new long[] { 1, 4, 6 });
      // Variables on this model are numbered from 1 in creation order, so x holds 1..6. y's three
      // sparse positions 1, 4 and 6 get 7, 8 and 9. Evaluating the Variable directly gives the
      // same frame as ExprFromVar.
      Assert.Equal("2x3 D 0=1*1 1=1*2 2=1*3 3=1*4 4=1*5 5=1*6", Eval(new ExprFromVar(x)));
      Assert.Equal("3x3 S 1=1*7 4=1*8 6=1*9", Eval(new ExprFromVar(y)));
      Assert.Equal("3x3 S 1=1*7 4=1*8 6=1*9", Eval(y));
    }

    [Fact]
    public void CondenseDropsTheSparsityPattern()
    {
      Model M = new Model();
      Variable x = M.Variable(2, 2);
      Variable y = M.Variable(new[] { 3, 3 }, new long[] { 1, 4, 6 });
      Parameter q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 });
      Assert.Equal("2x2 D 0=1*1 1=1*2 2=1*3 3=1*4", Eval(new ExprCondense(x)));
      // Condense drops y's positions 1, 4 and 6, leaving a dense vector of 3. A parameter element
      // becomes a zero coefficient on index 0, plus one P atom naming its slot.
      Assert.Equal("3 D 0=1*5 1=1*6 2=1*7", Eval(new ExprCondense(y)));
      Assert.Equal("3 D 0=0*0[P0] 1=0*0[P1] 2=0*0[P2]", Eval(new ExprCondense(q)));
    }

    [Fact]
    public void ReshapeKeepsTheTerms()
    {
      Model M = new Model();
      Variable x = M.Variable(2, 3);
      Variable y = M.Variable(new[] { 3, 3 }, new long[] { 1, 4, 6 });
      Parameter q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 });
      // Reshape keeps linear positions and terms, so y's sparsity survives as positions 1, 4 and 6
      // of a length-9 vector.
      Assert.Equal("3x2 D 0=1*1 1=1*2 2=1*3 3=1*4 4=1*5 5=1*6", Eval(new ExprReshape(new[] { 3, 2 }, x)));
      Assert.Equal("9 S 1=1*7 4=1*8 6=1*9", Eval(new ExprReshape(new[] { 9 }, y)));
      Assert.Equal("6 S 1=0*0[P0] 3=0*0[P1] 5=0*0[P2]", Eval(new ExprReshape(new[] { 6 }, q)));
    }

    [Fact]
    public void ScalarMulScalesByEachMatrixValue()
    {
      Model M = new Model();
      Variable s = M.Variable();
      Variable none = M.Variable(new int[0], new long[0]);
      Parameter r = M.Parameter();
      // The matrix is 2x3 with (0,2)=2 and (1,0)=-1, and positions are row*3+col, giving 2 and 3.
      // With a parameter, each entry becomes an M atom; the printed -0 is the zero coefficient
      // times -1.
      Assert.Equal("2x3 S 2=2*1 3=-1*1", Eval(new ExprScalarMul(2, 3, new[] { 0, 1 }, new[] { 2, 0 }, new[] { 2.0, -1.0 }, s)));
      Assert.Equal("2x3 S", Eval(new ExprScalarMul(2, 3, new[] { 0 }, new[] { 2 }, new[] { 2.0 }, none)));
      Assert.Equal("2x3 S 2=0*0[P0 M2 E] 3=-0*0[P0 M-1 E]", Eval(new ExprScalarMul(2, 3, new[] { 0, 1 }, new[] { 2, 0 }, new[] { 2.0, -1.0 }, r)));
      // The position 69999*70000+69999 = 4899999999 exceeds the int range, so positions have to be
      // carried as long.
      Assert.Equal("70000x70000 S 4899999999=2*1", Eval(new ExprScalarMul(70000, 70000, new[] { 69999 }, new[] { 69999 }, new[] { 2.0 }, s)));
    }

    [Fact]
    public void CrossDotOnDenseAndSparseMatrixAndOperand()
    {
      Model M = new Model();
      Variable x = M.Variable(2, 3);                            // 1..6
      Variable z = M.Variable(new[] { 2, 3 }, new long[] { 1, 2 }); // 7 at (0,1), 8 at (0,2)
      Parameter p = M.Parameter(2, 3);                          // slots 0..5
      Parameter pz = M.Parameter(new[] { 2, 3 }, new long[] { 1, 2 }); // slots 6, 7
      Matrix A = Matrix.Dense(2, 3, new[] { 1.0, 0, 2, 0, 3, 0 });
      Matrix B = Matrix.Sparse(3, 3, new[] { 1, 0, 0 }, new[] { 1, 2, 0 }, new[] { 3.0, 2, 1 });

      // Element (i,j) is the sum over k of A[i,k]*x[j,k]; for example, element 2 = (1,0) =
      // 0*1+3*2+0*3. A dense A keeps its zero entries as terms. A sparse B contributes only its
      // stored entries, and rows or operands with nothing to pair leave elements absent.
      Assert.Equal("2x2 D 0=1*1+0*2+2*3 1=1*4+0*5+2*6 2=0*1+3*2+0*3 3=0*4+3*5+0*6", Eval(new ExprCrossDot(A, x)));
      Assert.Equal("2x2 S 0=0*7+2*8 2=3*7+0*8", Eval(new ExprCrossDot(A, z)));
      Assert.Equal("3x2 S 0=1*1+2*3 1=1*4+2*6 2=3*2 3=3*5", Eval(new ExprCrossDot(B, x)));
      Assert.Equal("3x2 S 0=2*8 2=3*7", Eval(new ExprCrossDot(B, z)));

      // With a parameter operand, each product is a separate term of P slot, M matrix value and E,
      // on a zero coefficient.
      Assert.Equal("2x2 D 0=0*0[P0 M1 E]+0*0[P1 M0 E]+0*0[P2 M2 E] 1=0*0[P3 M1 E]+0*0[P4 M0 E]+0*0[P5 M2 E]"
                   + " 2=0*0[P0 M0 E]+0*0[P1 M3 E]+0*0[P2 M0 E] 3=0*0[P3 M0 E]+0*0[P4 M3 E]+0*0[P5 M0 E]",
                   Eval(new ExprCrossDot(A, p)));
      Assert.Equal("2x2 S 0=0*0[P6 M0 E]+0*0[P7 M2 E] 2=0*0[P6 M3 E]+0*0[P7 M0 E]", Eval(new ExprCrossDot(A, pz)));
      Assert.Equal("3x2 S 0=0*0[P0 M1 E]+0*0[P2 M2 E] 1=0*0[P3 M1 E]+0*0[P5 M2 E] 2=0*0[P1 M3 E] 3=0*0[P4 M3 E]",
                   Eval(new ExprCrossDot(B, p)));
      Assert.Equal("3x2 S 0=0*0[P7 M2 E] 2=0*0[P6 M3 E]", Eval(new ExprCrossDot(B, pz)));
      Variable big = M.Variable(new[] { 70000, 3 }, new long[] { 209999 });  // 9 at (69999,2)
      // The single entry at (69999,2) meets big's variable 9, giving the same long position as in
      // the scalar test.
      Assert.Equal("70000x70000 S 4899999999=1*9", Eval(new ExprCrossDot(70000, 3, new[] { 69999 }, new[] { 2 }, new[] { 1.0 }, big)));
    }

    [Fact]
    public void SymmetrizeAveragesMirroredElements()
    {
      Model M = new Model();
      Variable x = M.Variable(3, 3);                                        // 1..9
      Variable y = M.Variable(new[] { 3, 3 }, new long[] { 1, 3, 4, 6 });  // 10..13
      Variable u = M.Variable(new[] { 5, 2, 2 }, new long[] { 1, 6, 11, 19 }); // 14..17
      Variable v = M.Variable(new[] { 2, 5, 2 }, new long[] { 3, 9, 14 });  // 18..20
      Variable w = M.Variable(new[] { 10, 10, 2, 2 }, new long[] { 1, 398 }); // 21, 22
      Parameter r = M.Parameter(2, 2);                                      // slots 0..3
      Parameter rq = M.Parameter(new[] { 2, 2 }, new long[] { 1, 3 });     // slots 4, 5

      // Off the diagonal, element (i,j) is 0.5 times its own term plus 0.5 times the mirrored
      // (j,i) term, in that order. Diagonal elements keep coefficient 1.
      Assert.Equal("3x3 D 0=1*1 1=0.5*2+0.5*4 2=0.5*3+0.5*7 3=0.5*4+0.5*2 4=1*5 5=0.5*6+0.5*8"
                   + " 6=0.5*7+0.5*3 7=0.5*8+0.5*6 8=1*9", Eval(new ExprSymmetrize(0, 1, x)));
      // y has 10 at (0,1), 11 at (1,0), 12 at (1,1) and 13 at (2,0). Element (0,2) therefore gets
      // only half of the mirrored 13, and a pair with no terms at all stays absent.
      Assert.Equal("3x3 S 1=0.5*10+0.5*11 2=0.5*13 3=0.5*11+0.5*10 4=1*12 6=0.5*13", Eval(new ExprSymmetrize(1, 0, y)));
      // In higher ranks, only the two named dimensions are swapped. For u, position 1 = (0,0,1)
      // mirrors to (0,1,0) = 2, while 11 = (2,1,1) lies on the diagonal.
      Assert.Equal("5x2x2 S 1=0.5*14 2=0.5*14 5=0.5*15 6=0.5*15 11=1*16 19=1*17", Eval(new ExprSymmetrize(1, 2, u)));
      Assert.Equal("2x5x2 S 3=0.5*18 5=0.5*20 9=0.5*19 12=0.5*18 14=0.5*20 18=0.5*19", Eval(new ExprSymmetrize(0, 2, v)));
      Assert.Equal("10x10x2x2 S 1=0.5*21 2=0.5*21 397=0.5*22 398=0.5*22", Eval(new ExprSymmetrize(2, 3, w)));
      // A parameter on the diagonal keeps its bare P atom, while mirrored halves get an M0.5 E
      // atom.
      Assert.Equal("2x2 D 0=0*0[P0] 1=0*0[P1 M0.5 E]+0*0[P2 M0.5 E] 2=0*0[P2 M0.5 E]+0*0[P1 M0.5 E] 3=0*0[P3]",
                   Eval(new ExprSymmetrize(0, 1, r)));
      Assert.Equal("2x2 S 1=0*0[P4 M0.5 E] 2=0*0[P4 M0.5 E] 3=0*0[P5]", Eval(new ExprSymmetrize(0, 1, rq)));
    }

    [Fact]
    public void PickIndexAndSliceOfAnExpression()
    {
      Model M = new Model();
      Variable x = M.Variable(2, 3);                                      // 1..6
      Variable y = M.Variable(new[] { 3, 3 }, new long[] { 1, 4, 6 });  // 7..9
      Parameter q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 }); // slots 0..2
      Expression y9 = new ExprReshape(new[] { 9 }, y);

      // Each row of the pick array is one full index. Repeats are allowed, and a picked position
      // that is missing from the sparse operand is skipped.
      Assert.Equal("3 D 0=1*6 1=1*1 2=1*6", Eval(x.Pick(new[,] { { 1, 2 }, { 0, 0 }, { 1, 2 } })));
      Assert.Equal("3 S 0=1*9 2=1*7", Eval(y.Pick(new[,] { { 2, 0 }, { 0, 0 }, { 0, 1 } })));
      Assert.Equal("2 D 0=1*5 1=1*1", Eval(new ExprReshape(new[] { 6 }, x).Pick(new[] { 4, 0 })));
      // Index gives a frame with empty shape, so nothing prints before the marker. Indexing a
      // sparse hole gives an empty sparse frame.
      Assert.Equal(" D 0=1*4", Eval(x.Index(new[] { 1, 0 })));
      Assert.Equal(" D 0=1*8", Eval(y.Index(new[] { 1, 1 })));
      Assert.Equal(" S", Eval(y.Index(new[] { 0, 0 })));
      Assert.Equal(" D 0=1*9", Eval(y9.Index(6)));
      // Slice bounds are half-open: rows 0..1 and columns 1..2 pick x's 2, 3, 5 and 6.
      Assert.Equal("2x2 D 0=1*2 1=1*3 2=1*5 3=1*6", Eval(x.Slice(new[] { 0, 1 }, new[] { 2, 3 })));
      Assert.Equal("3x2 S 0=1*7 2=1*8", Eval(y.Slice(new[] { 0, 1 }, new[] { 3, 3 })));
      // Positions 4, 5 and 6 of y9 become 0, 1 and 2. Only 4 (variable 8) and 6 (variable 9) are
      // stored.
      Assert.Equal("3 S 0=1*8 2=1*9", Eval(y9.Slice(4, 7)));
      Assert.Equal("2x2 S 0=0*0[P0] 3=0*0[P2]", Eval(q.AsExpr().Slice(new[] { 0, 1 }, new[] { 2, 3 })));
    }

    [Fact]
    public void CachedEvaluationIsCopiedWithoutEvaluatingAgain()
    {
      Model M = new Model();
      Parameter q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 });
      foreach (bool compress in new[] { false, true })
      {
        // q's element (1,0) sits at position 3, which is slot 1, and it scales the 1x2 matrix [3
        // 4]. That gives the expected M3 and M4 atoms.
        Counted c = new Counted(new ExprScalarMul(1, 2, new[] { 0, 0 }, new[] { 0, 1 }, new[] { 3.0, 4.0 }, q.Index(new[] { 1, 0 })));
        c.Compress = compress;
        WorkStack rs = new WorkStack(), ws = new WorkStack(), xs = new WorkStack();
        c.Recursive_eval(rs, ws, xs, true);
        // With caching on, the second call copies the cached frame instead of calling Eval again,
        // so rs now holds two identical frames.
        c.Recursive_eval(rs, ws, xs, true);
        Assert.Equal(1, c.Calls);
        string frame = "1x2 S 0=0*0[P1 M3 E] 1=0*0[P1 M4 E]";
        Assert.Equal(frame, Show(rs));
        rs.Pop_expr();
        Assert.Equal(frame, Show(rs));
        rs.Pop_expr();
        Assert.Equal(0, rs.Alloci32(0));
        // Evaluating on new stacks still does not call Eval, so the cache is not kept in the
        // stacks. Both compress settings must give the same text.
        Assert.Equal(frame, Eval(c, true));
        Assert.Equal(1, c.Calls);
      }
    }

    [Fact]
    public void ParameterPickIndexSliceTransposeReshape()
    {
      Model M = new Model();
      Parameter p = M.Parameter(2, 3);                                    // slots 0..5
      Parameter q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 }); // slots 6..8
      Parameter p6 = p.Reshape(new[] { 6 }), q6 = q.Reshape(new[] { 6 });

      Assert.Equal("2x3 S 1=0*0[P6] 3=0*0[P7] 5=0*0[P8]", Eval(q));
      // p slots are assigned row-major, so p(1,2) is slot 5 and p(0,0) is slot 0. q's three
      // positions map to slots 6..8.
      Assert.Equal("2 D 0=0*0[P5] 1=0*0[P0]", Eval(p.Pick(new[,] { { 1, 2 }, { 0, 0 } })));
      Assert.Equal("3 S 0=0*0[P7] 2=0*0[P8]", Eval(q.Pick(new[,] { { 1, 0 }, { 0, 0 }, { 1, 2 } })));
      Assert.Equal("2 D 0=0*0[P4] 1=0*0[P1]", Eval(p6.Pick(new[] { 4, 1 })));
      // Positions 5 and 1 of q6 hold slots 8 and 6. Position 2 is a hole, so the result stores
      // only elements 0 and 2.
      Assert.Equal("3 S 0=0*0[P8] 2=0*0[P6]", Eval(q6.Pick(new[] { 5, 2, 1 })));
      Assert.Equal(" D 0=0*0[P3]", Eval(p.Index(new[] { 1, 0 })));
      Assert.Equal(" D 0=0*0[P2]", Eval(p.Index(new[] { 0, 2 })));
      Assert.Equal(" D 0=0*0[P7]", Eval(q.Index(new[] { 1, 0 })));
      Assert.Equal(" S", Eval(q.Index(new[] { 0, 0 })));
      Assert.Equal(" D 0=0*0[P4]", Eval(p6.Index(4)));
      Assert.Equal(" D 0=0*0[P8]", Eval(q6.Index(5)));
      Assert.Equal(" S", Eval(q6.Index(2)));
      Assert.Equal("2x2 D 0=0*0[P1] 1=0*0[P2] 2=0*0[P4] 3=0*0[P5]", Eval(p.Slice(new[] { 0, 1 }, new[] { 2, 3 })));
      Assert.Equal("2x2 S 0=0*0[P6] 3=0*0[P8]", Eval(q.Slice(new[] { 0, 1 }, new[] { 2, 3 })));
      Assert.Equal("3 D 0=0*0[P2] 1=0*0[P3] 2=0*0[P4]", Eval(p6.Slice(2, 5)));
      Assert.Equal("4 S 1=0*0[P7] 3=0*0[P8]", Eval(q6.Slice(2, 6)));
      // Transposed element (i,j) reads (j,i): element 1 = (0,1) reads p(1,0), slot 3. A 1-D
      // parameter of length 6 transposes to 1x6.
      Assert.Equal("3x2 D 0=0*0[P0] 1=0*0[P3] 2=0*0[P1] 3=0*0[P4] 4=0*0[P2] 5=0*0[P5]", Eval(p.Transpose()));
      Assert.Equal("3x2 S 1=0*0[P7] 2=0*0[P6] 5=0*0[P8]", Eval(q.Transpose()));
      Assert.Equal("1x6 D 0=0*0[P0] 1=0*0[P1] 2=0*0[P2] 3=0*0[P3] 4=0*0[P4] 5=0*0[P5]", Eval(p6.Transpose()));
      Assert.Equal("3x2 S 1=0*0[P6] 3=0*0[P7] 5=0*0[P8]", Eval(q.Reshape(new[] { 3, 2 })));
    }

    [Fact]
    public void ParameterValuesAreSetAndReadThroughTheModel()
    {
      Model M = new Model();
      Parameter p = M.Parameter(2, 3);
      Parameter q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 });
      // A new parameter reads as zeros. SetValue with a 2-D array fills it row by row.
      Assert.Equal(new double[6], p.GetValue());
      p.SetValue(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } });
      Assert.Equal(new double[] { 1, 2, 3, 4, 5, 6 }, p.GetValue());
      Assert.Equal(new double[] { 2, 3, 5, 6 }, p.Slice(new[] { 0, 1 }, new[] { 2, 3 }).GetValue());
      // A pick made from p writes through to p's own values.
      p.Pick(new[,] { { 1, 1 } }).SetValue(new double[] { 9 });
      Assert.Equal(new double[] { 1, 2, 3, 4, 9, 6 }, p.GetValue());
      p.SetValue(7);
      Assert.Equal(new double[] { 7, 7, 7, 7, 7, 7 }, p.GetValue());
      // A sparse parameter takes a full 2x3 or flat array of 6 but keeps only positions 1, 3 and
      // 5. Setting q leaves p's values alone.
      q.SetValue(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } });
      Assert.Equal(new double[] { 2, 4, 6 }, q.GetValue());
      q.SetValue(new double[] { 10, 11, 12, 13, 14, 15 });
      Assert.Equal(new double[] { 11, 13, 15 }, q.GetValue());
      q.SetValue(2.5);
      Assert.Equal(new double[] { 2.5, 2.5, 2.5 }, q.GetValue());
      Assert.Equal(new double[] { 7, 7, 7, 7, 7, 7 }, p.GetValue());
    }

    [Fact]
    public void DomainPairsGiveTheirTerm()
    {
      Model M = new Model();
      Expression x = M.Variable(2);
      LinearDomain ld = new LinearDomain();
      RangeDomain rd = new RangeDomain();
      // ToDJCTerm must return the exact expression and domain objects it was built from.
      Term t = new ExprLinearDomain(x, ld).ToDJCTerm();
      Assert.Same(x, t.Expr);
      Assert.Same(ld, t.Dom);
      t = new ExprRangeDomain(x, rd).ToDJCTerm();
      Assert.Same(x, t.Expr);
      Assert.Same(rd, t.Dom);
    }

    [Fact]
    public void DebugAndOutputFileStreamWriteWhatTheyAreGiven()
    {
      TextWriter old = Console.Out;
      StringWriter sw = new StringWriter();
      // Debug writes to Console.Out, so the console is swapped and restored in finally, even when
      // the call throws.
      Console.SetOut(sw);
      try
      {
        evnerel.fusion.Debug.O().P("a").P(1).P(2L).P(0.5).P(true).P(false).Lf()
          .P((double[])null).P(new int[0]).P(new long[] { 1, 2 }).P(new double[] { 0.5 }).P(new int[] { 3 });
      }
      finally { Console.SetOut(old); }
      // Scalars are appended with no separator, and Lf writes the newline. Arrays print as
      // "<null>", "[]" or "[ a,b ]".
      Assert.Equal("a120.5truefalse" + Environment.NewLine + "<null>[][ 1,2 ][ 0.5 ][ 3 ]", sw.ToString());

      string path = Path.GetTempFileName();
      OutputFileStream f = new OutputFileStream(path);
      f.Write("a").Write(1).Write(2L).Write(0.5).Lf();
      // The file is closed before it is read, so everything written has reached it.
      f.Close();
      Assert.Equal("a120.5" + Environment.NewLine, File.ReadAllText(path));
      File.Delete(path);
    }

    [Fact]
    public void ModelFromRejectsMixedModels()
    {
      Model M = new Model(), N = new Model();
      Expression x = M.Variable(2, 2), x2 = M.Variable(2, 2), y = N.Variable(2, 2);
      // A null model alongside an expression yields the expression's model. An empty array yields
      // null, and expressions from two models raise ModelError.
      Assert.Same(M, BaseExpression.ModelFrom(new[] { x, x2 }));
      Assert.Same(M, BaseExpression.ModelFrom((Model)null, x));
      Assert.Null(BaseExpression.ModelFrom(new Expression[0]));
      Assert.Throws<ModelError>(() => BaseExpression.ModelFrom(new[] { x, y }));
    }

    static void Throws<T>(string msg, Func<object> f) where T : System.Exception
    {
      // Some errors surface at construction and others only during evaluation, so any returned
      // expression is also evaluated before the message is compared.
      Assert.Equal(msg, Assert.Throws<T>(() => { object o = f(); if (o is Expression e) Eval(e); }).Message);
    }

    [Fact]
    public void ExpressionConstructorsAndEvaluationsRejectBadData()
    {
      Model M = new Model();
      Variable x = M.Variable(2, 3), s = M.Variable(), none = M.Variable(new int[0], new long[0]);
      Variable y = M.Variable(new[] { 3, 3 }, new long[] { 1, 4, 6 });
      int[] i1 = { 0 }, i2 = { 0, 1 };
      double[] v1 = { 1.0 }, v2 = { 1.0, 2.0 };

      Throws<LengthError>("Cannot reshape to mismatching shape", () => new ExprReshape(new[] { 5 }, x));
      // Condensed y has 3 elements, so reshaping it to 9 fails with a DimensionError carrying a
      // message different from the size check above.
      Throws<DimensionError>("The two shapes have different sizes", () => new ExprReshape(new[] { 9 }, new ExprCondense(y)));

      // The scalar-multiply operand must be a scalar, and the dimensions must be non-negative.
      // Row, column and value arrays must have equal length, indexes must be in range (column 2 of
      // a 2-column matrix is not), and entries must be sorted.
      Throws<DimensionError>("Invalid operand dimensions", () => new ExprScalarMul(1, 1, i1, i1, v1, x));
      Throws<DimensionError>("Invalid operand dimensions", () => new ExprScalarMul(-1, 1, i1, i1, v1, s));
      Throws<LengthError>("Invalid matrix data", () => new ExprScalarMul(2, 2, i1, i2, v1, s));
      Throws<LengthError>("Invalid matrix data", () => new ExprScalarMul(2, 2, i2, new[] { 0, 2 }, v2, s));
      Throws<LengthError>("Unsorted matrix data", () => new ExprScalarMul(2, 2, new[] { 1, 0 }, i2, v2, s));
      Throws<DimensionError>("Invalid expression shape", () => new ExprScalarMul(2, 2, i1, i1, v1, new ExprCondense(none)));

      // The matrix column count must equal the operand's second dimension: 1 against a scalar and
      // 2 against x's 3 are both refused. The overload taking sizes and values needs a 2-D
      // operand, sizes that are not negative, and exactly rows*cols values.
      Throws<DimensionError>("Mismatching dimensions", () => new ExprCrossDot(Matrix.Dense(1, 1, v1), s));
      Throws<DimensionError>("Mismatching dimensions", () => new ExprCrossDot(Matrix.Dense(1, 2, v2), x));
      Throws<DimensionError>("Invalid operand dimensions", () => new ExprCrossDot(1, 1, v1, s));
      Throws<DimensionError>("Invalid operand dimensions", () => new ExprCrossDot(-1, 3, v1, x));
      Throws<DimensionError>("Mismatching operand dimensions", () => new ExprCrossDot(1, 2, v2, x));
      Throws<LengthError>("Invalid matrix data", () => new ExprCrossDot(1, 3, v2, x));
      Throws<LengthError>("Unsorted matrix data", () => new ExprCrossDot(2, 3, new[] { 1, 0 }, i2, v2, x));
      Throws<LengthError>("Invalid matrix data", () => new ExprCrossDot(Matrix.Sparse(1, 3, i1, new[] { 3 }, v1), x));

      // Both forms refuse x, whose dimensions 0 and 1 have sizes 2 and 3, each with its own
      // message.
      Throws<DimensionError>("Invalid dimension definitions", () => new ExprSymmetrize(0, 1, x));
      Throws<DimensionError>("Symmetry dimensions are no the same", () => new ExprSymmetrize(0, 1, x, 1));

      // A pick row needs one in-range index per dimension. Slice bounds need one value per
      // dimension, and the empty range 1..1 is refused.
      Throws<IndexError>("Invalid index", () => x.Pick(new[,] { { 0 } }));
      Throws<IndexError>("Invalid index", () => x.Pick(new[,] { { 2, 0 } }));
      Throws<DimensionError>("Invalid index dimension", () => x.Slice(0, 1));
      Throws<IndexError>("Invalid index", () => x.Slice(new[] { 1, 1 }, new[] { 1, 2 }));
    }

    [Fact]
    public void ParameterRejectsBadIndexesAndValues()
    {
      Model M = new Model();
      Parameter p = M.Parameter(2, 3), q = M.Parameter(new[] { 2, 3 }, new long[] { 1, 3, 5 });
      Parameter p6 = p.Reshape(new[] { 6 });

      Throws<IndexError>("Invalid index", () => p.Pick(new[,] { { 0 } }));
      Throws<IndexError>("Invalid index", () => p.Pick(new[,] { { 0, 3 } }));
      Throws<IndexError>("Invalid index", () => p.Pick(new[] { 0 }));
      Throws<IndexError>("Invalid index", () => p6.Pick(new[] { 6 }));
      // Index needs one coordinate per dimension, in range. Slice bounds must match the rank and
      // stay within the shape.
      Throws<DimensionError>("Index has incorrect dimension", () => p.Index(new[] { 0 }));
      Throws<IndexError>("Index out of bounds", () => p.Index(new[] { 2, 0 }));
      Throws<DimensionError>("Index has incorrect dimension", () => p.Index(0));
      Throws<IndexError>("Index out of bounds", () => p6.Index(-1));
      Throws<DimensionError>("Invalid index dimension", () => p.Slice(new[] { 0 }, new[] { 1 }));
      Throws<IndexError>("Invalid index", () => p.Slice(new[] { 0, 2 }, new[] { 1, 2 }));
      Throws<DimensionError>("Invalid index dimension", () => p.Slice(0, 1));
      Throws<IndexError>("Invalid index", () => p6.Slice(0, 7));
      // Transpose refuses a 3-D shape, and Reshape must keep the 6 elements.
      Throws<DimensionError>("Invalid shape for transpose", () => p.Reshape(new[] { 1, 2, 3 }).Transpose());
      Throws<DimensionError>("Incompatible shape for resize", () => p.Reshape(new[] { 5 }));
      // A 3x2 array is refused for a 2x3 parameter even though the counts match. A 5-element flat
      // array is refused for the dense p.
      Assert.Equal("Mismatching value shape", Assert.Throws<LengthError>(() => p.SetValue(new double[3, 2])).Message);
      Assert.Equal("Length of value array is incorrect", Assert.Throws<LengthError>(() => q.SetValue(new double[3])).Message);
      Assert.Equal("Length of value array is incorrect for sparse parameter", Assert.Throws<LengthError>(() => p.SetValue(new double[5])).Message);
    }
  }
}
