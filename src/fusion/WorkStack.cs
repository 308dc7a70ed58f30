using System;

namespace evnerel.fusion
{
  /// <summary>
  /// Three stacks (I32, I64, F64), each with its own top, holding evaluated expressions as frames.
  /// A frame, bottom to top on each stack:
  ///   I32: ptr[nelem+1] | codeptr[nnz+1] | code[ncodeatom] | ncodeatom | hassp | nnz | nelem | shape[nd] | nd
  ///   I64: nidxs[nnz] | sp[hassp ? nelem : 0]
  ///   F64: cof[nnz] | cconst[ncodeatom]
  /// Element k owns terms ptr[k]..ptr[k+1]-1; term t has term index nidxs[t] (0 is the constant),
  /// coefficient cof[t] and, when ncodeatom &gt; 0, the code atoms codeptr[t]..codeptr[t+1]-1.
  /// sp holds the ascending row-major positions of the elements of a sparse frame; a dense frame
  /// holds every element in row-major order. nd is on top, so every base is found from the tops.
  /// </summary>
  public class WorkStack
  {
    public int[]    I32 { get; private set; } = new int[64];
    public long[]   I64 { get; private set; } = new long[64];
    public double[] F64 { get; private set; } = new double[64];
    private int Top32, Top64, TopF;

    public int  Nd { get; private set; }
    public int  Nelem { get; private set; }
    public int  Nnz { get; private set; }
    public int  Ncodeatom { get; private set; }
    public bool Hassp { get; private set; }
    public int  Ptr_base { get; private set; }
    public int  Codeptr_base { get; private set; }
    public int  Code_base { get; private set; }
    public int  Shape_base { get; private set; }
    public int  Nidxs_base { get; private set; }
    public int  Sp_base { get; private set; }
    public int  Cof_base { get; private set; }
    public int  Cconst_base { get; private set; }

    public void Alloc_expr(int nd, int nelem, int nnz, bool hassp)
    {
      Alloc_expr(nd, nelem, nnz, hassp, 0);
    }

    /// <summary>
    /// Pushes a frame and writes its header; the caller writes the shape at Shape_base and the
    /// data. The arrays may be replaced, so they are to be read again afterwards.
    /// </summary>
    public void Alloc_expr(int nd, int nelem, int nnz, bool hassp, int ncodeatom)
    {
      int h = Alloci32(nelem + 1 + nnz + 1 + ncodeatom) + nelem + 1 + nnz + 1 + ncodeatom;
      Alloci32(5 + nd);
      Alloci64(nnz + (hassp ? nelem : 0));
      Allocf64(nnz + ncodeatom);
      I32[h] = ncodeatom; I32[h+1] = hassp ? 1 : 0; I32[h+2] = nnz; I32[h+3] = nelem;
      I32[Top32-1] = nd;
      Peek_expr();
      I32[Ptr_base] = 0;
      I32[Codeptr_base] = 0;
    }

    /// <summary>
    /// Reads the header of the top frame into the properties; the tops stay.
    /// </summary>
    public void Peek_expr()
    {
      Nd = I32[Top32-1];
      Shape_base = Top32 - 1 - Nd;
      int h = Shape_base - 4;
      Ncodeatom = I32[h]; Hassp = I32[h+1] != 0; Nnz = I32[h+2]; Nelem = I32[h+3];
      Code_base = h - Ncodeatom;
      Codeptr_base = Code_base - (Nnz + 1);
      Ptr_base = Codeptr_base - (Nelem + 1);
      Sp_base = Top64 - (Hassp ? Nelem : 0);
      Nidxs_base = Sp_base - Nnz;
      Cconst_base = TopF - Ncodeatom;
      Cof_base = Cconst_base - Nnz;
    }

    /// <summary>
    /// Removes the top frame; its data stays readable through the properties until the next
    /// push on this stack.
    /// </summary>
    public void Pop_expr()
    {
      Peek_expr();
      Top32 = Ptr_base; Top64 = Nidxs_base; TopF = Cof_base;
    }

    public int  Popi32()        { return I32[--Top32]; }
    public void Popi32(int n)   { Top32 -= n; }
    public void Popi64(int n)   { Top64 -= n; }
    public void Pushi32(int v)  { I32[Alloci32(1)] = v; }

    /// <summary>
    /// Reserves n entries on top and returns where they start.
    /// </summary>
    public int Alloci32(int n) { I32 = Grow(I32, Top32 + n); Top32 += n; return Top32 - n; }
    public int Alloci64(int n) { I64 = Grow(I64, Top64 + n); Top64 += n; return Top64 - n; }
    public int Allocf64(int n) { F64 = Grow(F64, TopF + n);  TopF += n;  return TopF - n; }

    public void Clear() { Top32 = Top64 = TopF = 0; }

    /// <summary>
    /// Pushes a copy of the top frame onto dst; this stack keeps its frame.
    /// </summary>
    public void Copy_expr(WorkStack dst)
    {
      Peek_expr();
      int nd = Nd, nelem = Nelem, nnz = Nnz, nc = Ncodeatom;
      bool hassp = Hassp;
      int p32 = Ptr_base, p64 = Nidxs_base, pf = Cof_base, shape = Shape_base;
      int[] i32 = I32; long[] i64 = I64; double[] f64 = F64;
      dst.Alloc_expr(nd, nelem, nnz, hassp, nc);
      Array.Copy(i32, p32, dst.I32, dst.Ptr_base, nelem + 1 + nnz + 1 + nc);
      Array.Copy(i32, shape, dst.I32, dst.Shape_base, nd);
      Array.Copy(i64, p64, dst.I64, dst.Nidxs_base, nnz + (hassp ? nelem : 0));
      Array.Copy(f64, pf, dst.F64, dst.Cof_base, nnz + nc);
    }

    private static T[] Grow<T>(T[] a, int n)
    {
      if (n > a.Length)
        Array.Resize(ref a, Math.Max(n, 2 * a.Length));
      return a;
    }
  }
}
