using System;
using System.Text;
using NumArray2 = System.Collections.Generic.List<int[]>;
using NumArray3 = System.Collections.Generic.List<long[]>;

namespace evnerel
{
public partial class Task : IDisposable
{

/// <summary>
 /// Obtains the dual values of an affine conic constraint.
 /// </summary>
    public void getaccdoty (evnerel.soltype whichsol, long accidx, double[] doty) { long n; handle_res(MSK_XX_getaccn(native_task,accidx,out n)); if (doty == null) throw new ArrayLengthException("getaccdoty","doty"); if (doty != null && !(doty.Length == n)) {Console.WriteLine("length : {0} / {1}",doty.Length,n); throw new ArrayLengthException("getaccdoty","doty"); } handle_res(MSK_XX_getaccdoty(native_task,whichsol,accidx,doty));}

/// <summary>
 /// Obtains the dual values of an affine conic constraint.
 /// </summary>
    public double[] getaccdoty (evnerel.soltype whichsol, long accidx) { double[] doty; long n; handle_res(MSK_XX_getaccn(native_task,accidx,out n)); doty = new double[n];handle_res(MSK_XX_getaccdoty(native_task,whichsol,accidx,doty)); return doty;}

/// <summary>
 /// Obtains the dual values of all affine conic constraints.
 /// </summary>
    public void getaccdotys (evnerel.soltype whichsol, double[] doty) { long n; handle_res(MSK_XX_getaccntot(native_task,out n)); if (doty == null) throw new ArrayLengthException("getaccdotys","doty"); if (doty != null && !(doty.Length == n)) {Console.WriteLine("length : {0} / {1}",doty.Length,n); throw new ArrayLengthException("getaccdotys","doty"); } handle_res(MSK_XX_getaccdotys(native_task,whichsol,doty));}

/// <summary>
 /// Obtains the dual values of all affine conic constraints.
 /// </summary>
    public double[] getaccdotys (evnerel.soltype whichsol) { double[] doty; long n; handle_res(MSK_XX_getaccntot(native_task,out n)); doty = new double[n];handle_res(MSK_XX_getaccdotys(native_task,whichsol,doty)); return doty;}

/// <summary>
    /// Obtains the non-zeros in the F matrix.
    /// </summary>
    public void getaccfnumnz (out long accfnnz)
    {handle_res(MSK_XX_getaccfnumnz (native_task, out accfnnz));}

/// <summary>
    /// Obtains the non-zeros in the F matrix.
    /// </summary>
    public long getaccfnumnz ()
    {long accfnnz;handle_res(MSK_XX_getaccfnumnz (native_task, out accfnnz));
      // This count is the exact length getaccftrip requires for frow, fcol and fval. A caller
      // array of any other length makes getaccftrip throw ArrayLengthException before the native
      // call. The allocating getaccftrip overload creates all three arrays with this length. The
      // value is returned only after handle_res has processed the native result code.
      return accfnnz;}

/// <summary>
    /// Obtains the F matrix.
    /// </summary>
    public void getaccftrip (long[] frow, int[] fcol, double[] fval) { long __f_accfnnz; handle_res(MSK_XX_getaccfnumnz (native_task,out __f_accfnnz)); if (frow == null) throw new ArrayLengthException("getaccftrip","frow"); if (frow != null && !(frow.Length == __f_accfnnz)) {Console.WriteLine("length : {0} / {1}",frow.Length,__f_accfnnz); throw new ArrayLengthException("getaccftrip","frow"); } { handle_res(MSK_XX_getaccfnumnz (native_task,out __f_accfnnz)); if (fcol == null) throw new ArrayLengthException("getaccftrip","fcol"); if (fcol != null && !(fcol.Length == __f_accfnnz)) {Console.WriteLine("length : {0} / {1}",fcol.Length,__f_accfnnz); throw new ArrayLengthException("getaccftrip","fcol"); } } { handle_res(MSK_XX_getaccfnumnz (native_task,out __f_accfnnz)); if (fval == null) throw new ArrayLengthException("getaccftrip","fval"); if (fval != null && !(fval.Length == __f_accfnnz)) {Console.WriteLine("length : {0} / {1}",fval.Length,__f_accfnnz); throw new ArrayLengthException("getaccftrip","fval"); } }handle_res(MSK_XX_getaccftrip(native_task,frow,fcol,fval));}

/// <summary>
    /// Obtains the F matrix.
    /// </summary>
    public (long[], int[], double[]) getaccftrip () { long __f_accfnnz; long[] frow; int[] fcol; double[] fval; handle_res(MSK_XX_getaccfnumnz ( native_task, out __f_accfnnz)); frow = new long[__f_accfnnz]; { handle_res(MSK_XX_getaccfnumnz ( native_task, out __f_accfnnz)); fcol = new int[__f_accfnnz]; } { handle_res(MSK_XX_getaccfnumnz ( native_task, out __f_accfnnz)); fval = new double[__f_accfnnz]; }handle_res(MSK_XX_getaccftrip(native_task,frow,fcol,fval)); return (frow,fcol,fval);}

/// <summary>
    /// Obtains the g vector.
    /// </summary>
    public void getaccgvector (double[] g) { long __f_accntot; handle_res(MSK_XX_getaccntot (native_task,out __f_accntot)); if (g != null && !(g.Length == __f_accntot)) {Console.WriteLine("length : {0} / {1}",g.Length,__f_accntot); throw new ArrayLengthException("getaccgvector","g"); }handle_res(MSK_XX_getaccgvector(native_task,g));}

/// <summary>
    /// Obtains the g vector.
    /// </summary>
    public double[] getaccgvector () { double[] g; long __f_accntot; handle_res(MSK_XX_getaccntot ( native_task, out __f_accntot)); g = new double[__f_accntot];handle_res(MSK_XX_getaccgvector(native_task,g)); return g;}

/// <summary>
    /// Obtains the domain dimension of an affine conic constraint.
    /// </summary>
    public void getaccn (long accidx, out long n)
    {handle_res(MSK_XX_getaccn (native_task, accidx, out n));}

/// <summary>
    /// Obtains the domain dimension of an affine conic constraint.
    /// </summary>
    public long getaccn (long accidx)
    {long n;handle_res(MSK_XX_getaccn (native_task, accidx, out n));
      // This dimension is the exact length getaccdoty requires for doty, checked against the same
      // accidx. The allocating getaccdoty overload creates a double[n] from it, so a constraint of
      // dimension 3 yields a three-element array. Because the count is read on every call, it
      // always matches the constraint as it stands at that moment.
      return n;}

/// <summary>
    /// Obtains the name of an affine conic constraint.
    /// </summary>
    public void getaccname (long accidx, System.Text.StringBuilder name) { int __f_name_len; byte[] __f_name; {int __f_name_lentmp; handle_res(MSK_XX_getaccnamelen (native_task, accidx, out __f_name_lentmp)); __f_name_len = 1 + __f_name_lentmp; } __f_name = new byte[__f_name_len];handle_res(MSK_XX_getaccname(native_task,accidx,__f_name_len,__f_name)); name.Length = 0; name.Append(Utils.UTF8_to_String(__f_name));}

/// <summary>
    /// Obtains the name of an affine conic constraint.
    /// </summary>
    public string getaccname (long accidx) { int __f_name_len; byte[] __f_name; {int __f_name_lentmp; handle_res(MSK_XX_getaccnamelen (native_task, accidx, out __f_name_lentmp)); __f_name_len = 1 + __f_name_lentmp; } __f_name = new byte[__f_name_len];handle_res(MSK_XX_getaccname(native_task,accidx,__f_name_len,__f_name)); return Utils.UTF8_to_String(__f_name);}

/// <summary>
    /// Obtains the length of the name of an affine conic constraint.
    /// </summary>
    public void getaccnamelen (long accidx, out int len)
    {handle_res(MSK_XX_getaccnamelen (native_task, accidx, out len));}

/// <summary>
    /// Obtains the length of the name of an affine conic constraint.
    /// </summary>
    public int getaccnamelen (long accidx)
    {int len;handle_res(MSK_XX_getaccnamelen (native_task, accidx, out len));
      // getaccname does not use this value directly as its buffer size. It allocates one byte
      // more, so a name length of 5 gives a 6-byte buffer, and passes that size to the native
      // call. The value is returned only after handle_res has processed the native result code.
      return len;}

/// <summary>
    /// Obtains the total dimension of the F matrix.
    /// </summary>
    public void getaccntot (out long n)
    {handle_res(MSK_XX_getaccntot (native_task, out n));}

/// <summary>
    /// Obtains the total dimension of the F matrix.
    /// </summary>
    public long getaccntot ()
    {long n;handle_res(MSK_XX_getaccntot (native_task, out n));
      // This total is the required length for several arrays: doty in getaccdotys, g in
      // getaccgvector, and both afeidxlist and b in getaccs. domidxlist in getaccs is sized from
      // the constraint count instead. The allocating overloads create their arrays from the same
      // total.
      return n;}

/// <summary>
    /// Obtains all affine conic constraints.
    /// </summary>
    public void getaccs (long[] domidxlist, long[] afeidxlist, double[] b) { long __f_accn; handle_res(MSK_XX_getnumacc (native_task,out __f_accn)); if (domidxlist == null) throw new ArrayLengthException("getaccs","domidxlist"); if (domidxlist != null && !(domidxlist.Length == __f_accn)) {Console.WriteLine("length : {0} / {1}",domidxlist.Length,__f_accn); throw new ArrayLengthException("getaccs","domidxlist"); } { long __f_accntot; handle_res(MSK_XX_getaccntot (native_task,out __f_accntot)); if (afeidxlist == null) throw new ArrayLengthException("getaccs","afeidxlist"); if (afeidxlist != null && !(afeidxlist.Length == __f_accntot)) {Console.WriteLine("length : {0} / {1}",afeidxlist.Length,__f_accntot); throw new ArrayLengthException("getaccs","afeidxlist"); } } { long __f_accntot; handle_res(MSK_XX_getaccntot (native_task,out __f_accntot)); if (b == null) throw new ArrayLengthException("getaccs","b"); if (b != null && !(b.Length == __f_accntot)) {Console.WriteLine("length : {0} / {1}",b.Length,__f_accntot); throw new ArrayLengthException("getaccs","b"); } }handle_res(MSK_XX_getaccs(native_task,domidxlist,afeidxlist,b));}

/// <summary>
    /// Obtains all affine conic constraints.
    /// </summary>
    public (long[], long[], double[]) getaccs () { long __f_accn; long[] domidxlist; long[] afeidxlist; double[] b; handle_res(MSK_XX_getnumacc ( native_task, out __f_accn)); domidxlist = new long[__f_accn]; { long __f_accntot; handle_res(MSK_XX_getaccntot ( native_task, out __f_accntot)); afeidxlist = new long[__f_accntot]; } { long __f_accntot; handle_res(MSK_XX_getaccntot ( native_task, out __f_accntot)); b = new double[__f_accntot]; }handle_res(MSK_XX_getaccs(native_task,domidxlist,afeidxlist,b)); return (domidxlist,afeidxlist,b);}

/// <summary>
    /// Obtains one column of A in sparse format.
    /// </summary>
    public void getacol (int j, out int nzj, int[] subj, double[] valj) { int __f_nzj; handle_res(MSK_XX_getacolnumnz (native_task,j,out __f_nzj)); if (subj == null) throw new ArrayLengthException("getacol","subj"); if (subj != null && !(subj.Length == __f_nzj)) {Console.WriteLine("length : {0} / {1}",subj.Length,__f_nzj); throw new ArrayLengthException("getacol","subj"); } { handle_res(MSK_XX_getacolnumnz (native_task,j,out __f_nzj)); if (valj == null) throw new ArrayLengthException("getacol","valj"); if (valj != null && !(valj.Length == __f_nzj)) {Console.WriteLine("length : {0} / {1}",valj.Length,__f_nzj); throw new ArrayLengthException("getacol","valj"); } }handle_res(MSK_XX_getacol(native_task,j,out nzj,subj,valj));}

/// <summary>
    /// Obtains one column of A in sparse format.
    /// </summary>
    public (int, int[], double[]) getacol (int j) { int nzj; int __f_nzj; int[] subj; double[] valj; handle_res(MSK_XX_getacolnumnz ( native_task, j, out __f_nzj)); subj = new int[__f_nzj]; { handle_res(MSK_XX_getacolnumnz ( native_task, j, out __f_nzj)); valj = new double[__f_nzj]; }handle_res(MSK_XX_getacol(native_task,j,out nzj,subj,valj)); return (nzj,subj,valj);}

/// <summary>
    /// Obtains the number of non-zero elements in one column of A.
    /// </summary>
    public void getacolnumnz (int i, out int nzj)
    {handle_res(MSK_XX_getacolnumnz (native_task, i, out nzj));}

/// <summary>
    /// Obtains the number of non-zero elements in one column of A.
    /// </summary>
    public int getacolnumnz (int i)
    {int nzj;handle_res(MSK_XX_getacolnumnz (native_task, i, out nzj));
      // This count is the exact length getacol requires for subj and valj. The allocating getacol
      // overload creates both arrays with it. getacol also reports nzj from the native call,
      // separately from this count.
      return nzj;}

/// <summary>
    /// Obtains a sequence of columns from A in sparse format.
    /// </summary>
    public void getacolslice (int first, int last, long[] ptrb, long[] ptre, int[] sub, double[] val) { long __f_sub; {long tmpvar; handle_res(MSK_XX_getacolslicenumnz64 (native_task, first, last, out tmpvar)); __f_sub = tmpvar;} if (ptrb == null) throw new ArrayLengthException("getacolslice","ptrb"); if (ptrb != null && !(ptrb.Length == last-first)) {Console.WriteLine("length : {0} / {1}",ptrb.Length,last-first); throw new ArrayLengthException("getacolslice","ptrb"); } if (ptre == null) throw new ArrayLengthException("getacolslice","ptre"); if (ptre != null && !(ptre.Length == last-first)) {Console.WriteLine("length : {0} / {1}",ptre.Length,last-first); throw new ArrayLengthException("getacolslice","ptre"); } if (sub == null) throw new ArrayLengthException("getacolslice","sub"); if (sub != null && !(sub.Length == __f_sub)) {Console.WriteLine("length : {0} / {1}",sub.Length,__f_sub); throw new ArrayLengthException("getacolslice","sub"); } if (val == null) throw new ArrayLengthException("getacolslice","val"); if (val != null && !(val.Length == __f_sub)) {Console.WriteLine("length : {0} / {1}",val.Length,__f_sub); throw new ArrayLengthException("getacolslice","val"); }handle_res(MSK_XX_getacolslice64(native_task,first,last,__f_sub,ptrb,ptre,sub,val));}

/// <summary>
    /// Obtains a sequence of columns from A in sparse format.
    /// </summary>
    public (long[], long[], int[], double[]) getacolslice (int first, int last) { long __f_sub; {long tmpvar; handle_res(MSK_XX_getacolslicenumnz64 (native_task, first, last, out tmpvar)); __f_sub = tmpvar;} long[] ptrb; long[] ptre; int[] sub;double[] val; ptrb = new long[last-first]; ptre = new long[last-first]; sub = new int[__f_sub]; val = new double[__f_sub]; handle_res(MSK_XX_getacolslice64(native_task,first,last,__f_sub,ptrb,ptre,sub,val)); return (ptrb,ptre,sub,val);}

/// <summary>
    /// Obtains the number of non-zeros in a slice of columns of A.
    /// </summary>
    public void getacolslicenumnz (int first, int last, out long numnz)
    {handle_res(MSK_XX_getacolslicenumnz64 (native_task, first, last, out numnz));}

/// <summary>
    /// Obtains the number of non-zeros in a slice of columns of A.
    /// </summary>
    public long getacolslicenumnz (int first, int last)
    {long numnz;handle_res(MSK_XX_getacolslicenumnz64 (native_task, first, last, out numnz));
      // The count covers the columns from first to last. getacolslice checks sub and val against
      // this count. Its ptrb and ptre arrays must have last-first entries instead, so first 2 and
      // last 5 means three entries each. getacolslicetrip checks subi, subj and val against the
      // same count and passes it to the native call as the maximum number of non-zeros. The count
      // is a long, so the slice methods work with 64-bit sizes.
      return numnz;}

/// <summary>
    /// Obtains a sequence of columns from A in triplet format.
    /// </summary>
    public void getacolslicetrip (int first, int last, int[] subi, int[] subj, double[] val) { long __f_maxnumnz; {long tmpvar; handle_res(MSK_XX_getacolslicenumnz64 (native_task, first, last, out tmpvar)); __f_maxnumnz = tmpvar;} if (subi != null && !(subi.Length == __f_maxnumnz)) {Console.WriteLine("length : {0} / {1}",subi.Length,__f_maxnumnz); throw new ArrayLengthException("getacolslicetrip","subi"); } if (subj != null && !(subj.Length == __f_maxnumnz)) {Console.WriteLine("length : {0} / {1}",subj.Length,__f_maxnumnz); throw new ArrayLengthException("getacolslicetrip","subj"); } if (val != null && !(val.Length == __f_maxnumnz)) {Console.WriteLine("length : {0} / {1}",val.Length,__f_maxnumnz); throw new ArrayLengthException("getacolslicetrip","val"); }handle_res(MSK_XX_getacolslicetrip(native_task,first,last,__f_maxnumnz,subi,subj,val));}

/// <summary>
    /// Obtains a sequence of columns from A in triplet format.
    /// </summary>
    public (int[], int[], double[]) getacolslicetrip (int first, int last) { long __f_maxnumnz; {long tmpvar; handle_res(MSK_XX_getacolslicenumnz64 (native_task, first, last, out tmpvar)); __f_maxnumnz = tmpvar;} int[] subi; int[] subj; double[] val;subi = new int[__f_maxnumnz]; subj = new int[__f_maxnumnz]; val = new double[__f_maxnumnz]; handle_res(MSK_XX_getacolslicetrip(native_task,first,last,__f_maxnumnz,subi,subj,val)); return (subi,subj,val);}

/// <summary>
    /// Gets all the nonzero blocks in the block triplet form of the barA matrix in
    /// the affine expression.
    /// </summary>
    public void getafebarfblocktriplet (out long numtrip, long[] afeidx, int[] barvaridx, int[] subk, int[] subl, double[] valkl) { long __f_numblocktriplets; {long tmpvar; handle_res(MSK_XX_getafebarfnumblocktriplets (native_task, out tmpvar)); __f_numblocktriplets = tmpvar;} if (afeidx == null) throw new ArrayLengthException("getafebarfblocktriplet","afeidx"); if (afeidx != null && !(afeidx.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",afeidx.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","afeidx"); } if (barvaridx == null) throw new ArrayLengthException("getafebarfblocktriplet","barvaridx"); if (barvaridx != null && !(barvaridx.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",barvaridx.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","barvaridx"); } if (subk == null) throw new ArrayLengthException("getafebarfblocktriplet","subk"); if (subk != null && !(subk.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",subk.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","subk"); } if (subl == null) throw new ArrayLengthException("getafebarfblocktriplet","subl"); if (subl != null && !(subl.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",subl.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","subl"); } if (valkl == null) throw new ArrayLengthException("getafebarfblocktriplet","valkl"); if (valkl != null && !(valkl.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",valkl.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","valkl"); }handle_res(MSK_XX_getafebarfblocktriplet(native_task,__f_numblocktriplets,out numtrip,afeidx,barvaridx,subk,subl,valkl));}

/// <summary>
    /// Gets all the nonzero blocks in the block triplet form of the barA matrix in
    /// the affine expression.
    /// </summary>
    public long getafebarfblocktriplet (long[] afeidx, int[] barvaridx, int[] subk, int[] subl, double[] valkl) { long __f_numblocktriplets; long numtrip; {long tmpvar; handle_res(MSK_XX_getafebarfnumblocktriplets (native_task, out tmpvar)); __f_numblocktriplets = tmpvar;} if (afeidx == null) throw new ArrayLengthException("getafebarfblocktriplet","afeidx"); if (afeidx != null && !(afeidx.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",afeidx.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","afeidx"); } if (barvaridx == null) throw new ArrayLengthException("getafebarfblocktriplet","barvaridx"); if (barvaridx != null && !(barvaridx.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",barvaridx.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","barvaridx"); } if (subk == null) throw new ArrayLengthException("getafebarfblocktriplet","subk"); if (subk != null && !(subk.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",subk.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","subk"); } if (subl == null) throw new ArrayLengthException("getafebarfblocktriplet","subl"); if (subl != null && !(subl.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",subl.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","subl"); } if (valkl == null) throw new ArrayLengthException("getafebarfblocktriplet","valkl"); if (valkl != null && !(valkl.Length == __f_numblocktriplets)) {Console.WriteLine("length : {0} / {1}",valkl.Length,__f_numblocktriplets); throw new ArrayLengthException("getafebarfblocktriplet","valkl"); }handle_res(MSK_XX_getafebarfblocktriplet(native_task,__f_numblocktriplets,out numtrip,afeidx,barvaridx,subk,subl,valkl));return numtrip;}

/// <summary>
    /// Gets all the nonzero blocks in the block triplet form of the barA matrix in
    /// the affine expression.
    /// </summary>
    public (long, long[], int[], int[], int[], double[]) getafebarfblocktriplet () { long __f_numblocktriplets; {long tmpvar; handle_res(MSK_XX_getafebarfnumblocktriplets (native_task, out tmpvar)); __f_numblocktriplets = tmpvar;} long numtrip; long[] afeidx; int[] barvaridx; int[] subk; int[] subl; double[] valkl; afeidx = new long[__f_numblocktriplets]; barvaridx = new int[__f_numblocktriplets]; subk = new int[__f_numblocktriplets]; subl = new int[__f_numblocktriplets]; valkl = new double[__f_numblocktriplets]; handle_res(MSK_XX_getafebarfblocktriplet(native_task,__f_numblocktriplets,out numtrip,afeidx,barvaridx,subk,subl,valkl)); return (numtrip,afeidx,barvaridx,subk,subl,valkl);}

/// <summary>
    /// Obtains the number of nonzero blocks in the block triplet form of barA.
    /// </summary>
    public void getafebarfnumblocktriplets (out long numtrip)
    {handle_res(MSK_XX_getafebarfnumblocktriplets (native_task, out numtrip));}

/// <summary>
    /// Obtains the number of nonzero blocks in the block triplet form of barA.
    /// </summary>
    public long getafebarfnumblocktriplets ()
    {long numtrip;handle_res(MSK_XX_getafebarfnumblocktriplets (native_task, out numtrip));
      // This count is the exact length every getafebarfblocktriplet overload requires for afeidx,
      // barvaridx, subk, subl and valkl. It is also passed to the native call as the capacity. The
      // numtrip value reported back by that call is kept separate from this count.
      return numtrip;}

/// <summary>
    /// Obtains the number of nonzero blocks in a row of barA in the affine expressions.
    /// </summary>
    public void getafebarfnumrowentries (long afeidx, out int numentr)
    {handle_res(MSK_XX_getafebarfnumrowentries (native_task, afeidx, out numentr));}

/// <summary>
    /// Obtains the number of nonzero blocks in a row of barA in the affine expressions.
    /// </summary>
    public int getafebarfnumrowentries (long afeidx)
    {int numentr;handle_res(MSK_XX_getafebarfnumrowentries (native_task, afeidx, out numentr));
      // getafebarfrow does not use this method for its sizes. It reads numentr through
      // getafebarfrowinfo, which also reports the term count, so both kinds of size come from a
      // single call.
      return numentr;}

/// <summary>
    /// Obtains the number of nonzero blocks in a row of barA in the affine expressions,
    /// along with information about their sparsity structure.
    /// </summary>
    public void getafebarfrow (long afeidx, int[] barvaridx, long[] ptrterm, long[] numterm, long[] termidx, double[] termweight) { int numentr; {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); numentr = numentrtmp; } if (barvaridx == null) throw new ArrayLengthException("getafebarfrow","barvaridx"); if (barvaridx != null && !(barvaridx.Length == numentr)) {Console.WriteLine("length : {0} / {1}",barvaridx.Length,numentr); throw new ArrayLengthException("getafebarfrow","barvaridx"); } {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); numentr = numentrtmp; } if (ptrterm == null) throw new ArrayLengthException("getafebarfrow","ptrterm"); if (ptrterm != null && !(ptrterm.Length == numentr)) {Console.WriteLine("length : {0} / {1}",ptrterm.Length,numentr); throw new ArrayLengthException("getafebarfrow","ptrterm"); } {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); numentr = numentrtmp; } if (numterm == null) throw new ArrayLengthException("getafebarfrow","numterm"); if (numterm != null && !(numterm.Length == numentr)) {Console.WriteLine("length : {0} / {1}",numterm.Length,numentr); throw new ArrayLengthException("getafebarfrow","numterm"); } {long __f_numterm; {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); __f_numterm = numtermtmp; } if (termidx == null) throw new ArrayLengthException("getafebarfrow","termidx"); if (termidx != null && !(termidx.Length == __f_numterm)) {Console.WriteLine("length : {0} / {1}",termidx.Length,__f_numterm); throw new ArrayLengthException("getafebarfrow","termidx"); } } {long __f_numterm; {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); __f_numterm = numtermtmp; } if (termweight == null) throw new ArrayLengthException("getafebarfrow","termweight"); if (termweight != null && !(termweight.Length == __f_numterm)) {Console.WriteLine("length : {0} / {1}",termweight.Length,__f_numterm); throw new ArrayLengthException("getafebarfrow","termweight"); } }handle_res(MSK_XX_getafebarfrow(native_task,afeidx,barvaridx,ptrterm,numterm,termidx,termweight));}

/// <summary>
    /// Obtains the number of nonzero blocks in a row of barA in the affine expressions,
    /// along with information about their sparsity structure.
    /// </summary>
    public (int[], long[], long[], long[], double[]) getafebarfrow (long afeidx) { int numentr; long __f_numterm; int[] barvaridx; long[] ptrterm; long[] numterm; long[] termidx; double[] termweight; {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); numentr = numentrtmp; } barvaridx = new int[numentr]; {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); ptrterm = new long[numentrtmp]; } {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); numterm = new long[numentrtmp]; } {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); __f_numterm = numtermtmp;} termidx = new long[__f_numterm]; {int numentrtmp; long numtermtmp; handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentrtmp, out numtermtmp)); __f_numterm = numtermtmp;} termweight = new double[__f_numterm];handle_res(MSK_XX_getafebarfrow(native_task,afeidx,barvaridx,ptrterm,numterm,termidx,termweight)); return (barvaridx,ptrterm,numterm,termidx,termweight);}

/// <summary>
    /// Reports basic information about a row of barA for the matrix
    /// in the affine expression with the index afeidx.
    /// </summary>
    public void getafebarfrowinfo (long afeidx, out int numentr, out long numterm)
    {handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentr, out numterm));}

/// <summary>
    /// Reports basic information about a row of barA for the matrix
    /// in the affine expression with the index afeidx.
    /// </summary>
    public (int, long) getafebarfrowinfo (long afeidx) {int numentr;long numterm;handle_res(MSK_XX_getafebarfrowinfo (native_task, afeidx, out numentr, out numterm));
      // numentr is the required length of barvaridx, ptrterm and numterm in getafebarfrow. numterm
      // is the required length of termidx and termweight. For example, 2 entries and 7 terms mean
      // three arrays of 2 and two arrays of 7. The entry count is an int and the term count is a
      // long.
      return (numentr, numterm);}

/// <summary>
    /// Gets the number of nonzeros in the F matrix.
    /// </summary>
    public void getafefnumnz (out long numnz)
    {handle_res(MSK_XX_getafefnumnz (native_task, out numnz));}

/// <summary>
    /// Gets the number of nonzeros in the F matrix.
    /// </summary>
    public long getafefnumnz ()
    {long numnz;handle_res(MSK_XX_getafefnumnz (native_task, out numnz));
      // This count is the exact length getafeftrip requires for afeidx, varidx and val. The
      // allocating getafeftrip overload creates all three arrays with this length.
      return numnz;}

/// <summary>
    /// Obtains a row of the F matrix.
    /// </summary>
    public void getafefrow (long afeidx, out int numnz, int[] varidx, double[] val) { int __f_numnz_alloc; {int numnzTemp; handle_res(MSK_XX_getafefrownumnz (native_task, afeidx, out numnzTemp)); __f_numnz_alloc = numnzTemp;} if (varidx != null && !(varidx.Length == __f_numnz_alloc)) {Console.WriteLine("length : {0} / {1}",varidx.Length,__f_numnz_alloc); throw new ArrayLengthException("getafefrow","varidx"); } { {int numnzTemp; handle_res(MSK_XX_getafefrownumnz (native_task, afeidx, out numnzTemp)); __f_numnz_alloc = numnzTemp;} if (val != null && !(val.Length == __f_numnz_alloc)) {Console.WriteLine("length : {0} / {1}",val.Length,__f_numnz_alloc); throw new ArrayLengthException("getafefrow","val"); } }handle_res(MSK_XX_getafefrow(native_task,afeidx,out numnz,varidx,val));}

/// <summary>
    /// Obtains a row of the F matrix.
    /// </summary>
    public (int, int[], double[]) getafefrow (long afeidx) { int numnz; int __f_numnz_alloc; int[] varidx; double[] val; {int numnzTemp; handle_res(MSK_XX_getafefrownumnz (native_task, afeidx, out numnzTemp)); __f_numnz_alloc = numnzTemp;} varidx = new int[__f_numnz_alloc]; {int numnzTemp; handle_res(MSK_XX_getafefrownumnz (native_task, afeidx, out numnzTemp)); __f_numnz_alloc = numnzTemp;} val = new double[__f_numnz_alloc];handle_res(MSK_XX_getafefrow(native_task,afeidx,out numnz,varidx,val)); return (numnz,varidx,val);}

/// <summary>
    /// Obtains the number of non-zeros in a row of the F matrix.
    /// </summary>
    public void getafefrownumnz (long afeidx, out int numnz)
    {handle_res(MSK_XX_getafefrownumnz (native_task, afeidx, out numnz));}

/// <summary>
    /// Obtains the number of non-zeros in a row of the F matrix.
    /// </summary>
    public int getafefrownumnz (long afeidx)
    {int numnz;handle_res(MSK_XX_getafefrownumnz (native_task, afeidx, out numnz));
      // This count is the required length of varidx and val in getafefrow, and the allocating
      // overload uses it as their size. getafefrow also reports numnz from the native call,
      // separately from this count.
      return numnz;}

/// <summary>
    /// Obtains the F matrix in sparse triplet form.
    /// </summary>
    public void getafeftrip (long[] afeidx, int[] varidx, double[] val) { long __f_numnz; {long tmpvar; handle_res(MSK_XX_getafefnumnz (native_task, out tmpvar)); __f_numnz = tmpvar;} if (afeidx == null) throw new ArrayLengthException("getafeftrip","afeidx"); if (afeidx != null && !(afeidx.Length == __f_numnz)) {Console.WriteLine("length : {0} / {1}",afeidx.Length,__f_numnz); throw new ArrayLengthException("getafeftrip","afeidx"); } { {long tmpvar; handle_res(MSK_XX_getafefnumnz (native_task, out tmpvar)); __f_numnz = tmpvar;} if (varidx == null) throw new ArrayLengthException("getafeftrip","varidx"); if (varidx != null && !(varidx.Length == __f_numnz)) {Console.WriteLine("length : {0} / {1}",varidx.Length,__f_numnz); throw new ArrayLengthException("getafeftrip","varidx"); } } { {long tmpvar; handle_res(MSK_XX_getafefnumnz (native_task, out tmpvar)); __f_numnz = tmpvar;} if (val == null) throw new ArrayLengthException("getafeftrip","val"); if (val != null && !(val.Length == __f_numnz)) {Console.WriteLine("length : {0} / {1}",val.Length,__f_numnz); throw new ArrayLengthException("getafeftrip","val"); } }handle_res(MSK_XX_getafeftrip(native_task,afeidx,varidx,val));}

/// <summary>
    /// Obtains the F matrix in sparse triplet form.
    /// </summary>
    public (long[], int[], double[]) getafeftrip () { long __f_numnz; long[] afeidx; int[] varidx; double[] val; {long tmpvar; handle_res(MSK_XX_getafefnumnz ( native_task, out tmpvar)); __f_numnz = tmpvar;} afeidx = new long[__f_numnz]; {long tmpvar; handle_res(MSK_XX_getafefnumnz ( native_task, out tmpvar)); __f_numnz = tmpvar;} varidx = new int[__f_numnz]; {long tmpvar; handle_res(MSK_XX_getafefnumnz ( native_task, out tmpvar)); __f_numnz = tmpvar;} val = new double[__f_numnz];handle_res(MSK_XX_getafeftrip(native_task,afeidx,varidx,val)); return (afeidx,varidx,val);}

/// <summary>
    /// Obtains a single coefficient in the g vector.
    /// </summary>
    public void getafeg (long afeidx, out double g)
    {handle_res(MSK_XX_getafeg (native_task, afeidx, out g));}

/// <summary>
    /// Obtains a single coefficient in the g vector.
    /// </summary>
    public double getafeg (long afeidx)
    {double g;handle_res(MSK_XX_getafeg (native_task, afeidx, out g));
      // This reads one coefficient by afeidx. To read a range, getafegslice fills an array of
      // last-first values, so first 4 and last 10 gives six values.
      return g;}

/// <summary>
    /// Obtains a sequence of coefficients from the g vector.
    /// </summary>
    public void getafegslice (long first, long last, double[] g) { if (g != null && !(g.Length == last-first)) {Console.WriteLine("length : {0} / {1}",g.Length,last-first); throw new ArrayLengthException("getafegslice","g"); } handle_res(MSK_XX_getafegslice(native_task,first,last,g));}

/// <summary>
    /// Obtains a sequence of coefficients from the g vector.
    /// </summary>
    public double[] getafegslice (long first, long last) { double[] g;g = new double[last-first];handle_res(MSK_XX_getafegslice(native_task,first,last,g)); return g;}

/// <summary>
    /// Obtains a single coefficient in A.
    /// </summary>
    public void getaij (int i, int j, out double aij)
    {handle_res(MSK_XX_getaij (native_task, i, j, out aij));}

/// <summary>
    /// Obtains a single coefficient in A.
    /// </summary>
    public double getaij (int i, int j)
    {double aij;handle_res(MSK_XX_getaij (native_task, i, j, out aij));
      // Only the coefficient at row i and column j is read. The value is returned only after
      // handle_res has processed the native result code.
      return aij;}

/// <summary>
    /// Counts the number of non-zeros in a rectangular piece of the A matrix.
    /// </summary>
    public void getapiecenumnz (int firsti, int lasti, int firstj, int lastj, out int numnz)
    {handle_res(MSK_XX_getapiecenumnz (native_task, firsti, lasti, firstj, lastj, out numnz));}

/// <summary>
    /// Counts the number of non-zeros in a rectangular piece of the A matrix.
    /// </summary>
    public int getapiecenumnz (int firsti, int lasti, int firstj, int lastj)
    {int numnz;handle_res(MSK_XX_getapiecenumnz (native_task, firsti, lasti, firstj, lastj, out numnz));
      // The rectangle is given by the row bounds firsti and lasti and the column bounds firstj and
      // lastj. This count is an int, while the row-slice and column-slice counts are longs.
      return numnz;}

/// <summary>
    /// Obtains one row of A in a sparse format.
    /// </summary>
    public void getarow (int i, out int nzi, int[] subi, double[] vali) { int __f_nzi; handle_res(MSK_XX_getarownumnz (native_task,i,out __f_nzi)); if (subi == null) throw new ArrayLengthException("getarow","subi"); if (subi != null && !(subi.Length == __f_nzi)) {Console.WriteLine("length : {0} / {1}",subi.Length,__f_nzi); throw new ArrayLengthException("getarow","subi"); } { handle_res(MSK_XX_getarownumnz (native_task,i,out __f_nzi)); if (vali == null) throw new ArrayLengthException("getarow","vali"); if (vali != null && !(vali.Length == __f_nzi)) {Console.WriteLine("length : {0} / {1}",vali.Length,__f_nzi); throw new ArrayLengthException("getarow","vali"); } }handle_res(MSK_XX_getarow(native_task,i,out nzi,subi,vali));}

/// <summary>
    /// Obtains one row of A in a sparse format.
    /// </summary>
    public (int, int[], double[]) getarow (int i) { int nzi; int __f_nzi; int[] subi; double[] vali; handle_res(MSK_XX_getarownumnz ( native_task, i, out __f_nzi)); subi = new int[__f_nzi]; { handle_res(MSK_XX_getarownumnz ( native_task, i, out __f_nzi)); vali = new double[__f_nzi]; }handle_res(MSK_XX_getarow(native_task,i,out nzi,subi,vali)); return (nzi,subi,vali);}

/// <summary>
    /// Obtains the number of non-zero elements in one row of A.
    /// </summary>
    public void getarownumnz (int i, out int nzi)
    {handle_res(MSK_XX_getarownumnz (native_task, i, out nzi));}

/// <summary>
    /// Obtains the number of non-zero elements in one row of A.
    /// </summary>
    public int getarownumnz (int i)
    {int nzi;handle_res(MSK_XX_getarownumnz (native_task, i, out nzi));
      // This count is the exact length getarow requires for subi and vali. The allocating getarow
      // overload creates both arrays with it. getarow also reports nzi from the native call,
      // separately from this count.
      return nzi;}

/// <summary>
    /// Obtains a sequence of rows from A in sparse format.
    /// </summary>
    public void getarowslice (int first, int last, long[] ptrb, long[] ptre, int[] sub, double[] val) { long __f_sub; {long tmpvar; handle_res(MSK_XX_getarowslicenumnz64 (native_task, first, last, out tmpvar)); __f_sub = tmpvar;} if (ptrb == null) throw new ArrayLengthException("getarowslice","ptrb"); if (ptrb != null && !(ptrb.Length == last-first)) {Console.WriteLine("length : {0} / {1}",ptrb.Length,last-first); throw new ArrayLengthException("getarowslice","ptrb"); } if (ptre == null) throw new ArrayLengthException("getarowslice","ptre"); if (ptre != null && !(ptre.Length == last-first)) {Console.WriteLine("length : {0} / {1}",ptre.Length,last-first); throw new ArrayLengthException("getarowslice","ptre"); } if (sub == null) throw new ArrayLengthException("getarowslice","sub"); if (sub != null && !(sub.Length == __f_sub)) {Console.WriteLine("length : {0} / {1}",sub.Length,__f_sub); throw new ArrayLengthException("getarowslice","sub"); } if (val == null) throw new ArrayLengthException("getarowslice","val"); if (val != null && !(val.Length == __f_sub)) {Console.WriteLine("length : {0} / {1}",val.Length,__f_sub); throw new ArrayLengthException("getarowslice","val"); }handle_res(MSK_XX_getarowslice64(native_task,first,last,__f_sub,ptrb,ptre,sub,val));}

/// <summary>
    /// Obtains a sequence of rows from A in sparse format.
    /// </summary>
    public (long[], long[], int[], double[]) getarowslice (int first, int last) { long __f_sub; {long tmpvar; handle_res(MSK_XX_getarowslicenumnz64 (native_task, first, last, out tmpvar)); __f_sub = tmpvar;} long[] ptrb; long[] ptre; int[] sub;double[] val; ptrb = new long[last-first]; ptre = new long[last-first]; sub = new int[__f_sub]; val = new double[__f_sub]; handle_res(MSK_XX_getarowslice64(native_task,first,last,__f_sub,ptrb,ptre,sub,val)); return (ptrb,ptre,sub,val);}

/// <summary>
    /// Obtains the number of non-zeros in a slice of rows of A.
    /// </summary>
    public void getarowslicenumnz (int first, int last, out long numnz)
    {handle_res(MSK_XX_getarowslicenumnz64 (native_task, first, last, out numnz));}

/// <summary>
    /// Obtains the number of non-zeros in a slice of rows of A.
    /// </summary>
    public long getarowslicenumnz (int first, int last)
    {long numnz;handle_res(MSK_XX_getarowslicenumnz64 (native_task, first, last, out numnz));
      // getarowslice checks sub and val against this count and passes it to the native call. Its
      // ptrb and ptre arrays must have last-first entries instead, so first 0 and last 4 means
      // four entries each.
      return numnz;}

}
} // namespace evnerel
