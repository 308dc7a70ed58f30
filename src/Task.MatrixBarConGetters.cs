/*
 * Reads problem data, solution values and names out of the native task held in native_task into
 * managed arrays, scalars and strings. Most getters come in pairs: one fills caller-supplied
 * arrays after checking their lengths against a count queried from the task, and one queries the
 * same count, allocates arrays of exactly that size and returns them, often as a tuple. Array
 * getters run in two steps: a count query such as getnumanz64, getbaraidxinfo or getlenbarvarj,
 * then the fill call that receives that count. Name getters ask for the name length, allocate
 * len+1 bytes and decode them from UTF-8, while name-to-index lookups encode the name to UTF-8
 * first. Every native result code is passed to handle_res, and several overloads only forward to
 * another overload.
 */
using System;
using System.Text;

namespace evnerel
{
  public partial class Task
  {
	/// <summary>
	/// Fills caller arrays with the triplets of the slice first..last. The count n is asked for
	/// first because the required array length depends on the task's current contents. Each
	/// non-null array must hold exactly n elements; for example, a slice with 7 nonzeros needs
	/// three arrays of length 7. A null array skips the check.
	/// </summary>
	public void getarowslicetrip (int first,
	                              int last,
	                              int[] subi,
	                              int[] subj,
	                              double[] val) {
          long n;
          // The count query must come before the checks, since n is the length every array is
          // compared with.
          handle_res(MSK_XX_getarowslicenumnz64(native_task,first,last,out n));
          if (subi != null) { if (subi.Length != n) { System.Console.WriteLine ("length : "+subi.Length +" / " + n); throw new ArrayLengthException ("getarowslicetrip", "subi"); } }
          if (subj != null) { if (subj.Length != n) { System.Console.WriteLine ("length : "+subj.Length +" / " + n); throw new ArrayLengthException ("getarowslicetrip", "subj"); } }
          if (val != null) { if (val.Length != n) { System.Console.WriteLine ("length : "+val.Length +" / " + n); throw new ArrayLengthException ("getarowslicetrip", "val"); } }

          // n is passed along with the arrays, so the fill call gets the same count the arrays
          // were checked against.
          handle_res(MSK_XX_getarowslicetrip(native_task,first,last,n,subi,subj,val));
        }

	/// <summary>
	/// Allocating form: runs the same count query and sizes all three arrays to n, so the caller
	/// needs no length check. With n of 0 the three arrays come back empty.
	/// </summary>
	public (int[] subi,
        int[] subj,
        double[] val) getarowslicetrip (int first,
	                                      int last) {
          long n;
          handle_res(MSK_XX_getarowslicenumnz64(native_task,first,last,out n));
          int[] subi = new int[n];
          int[] subj = new int[n];
          double[] val = new double[n];
          handle_res(MSK_XX_getarowslicetrip(native_task,first,last,n,subi,subj,val));
          return (subi,subj,val);

        }

	/// <summary>
	/// Whole-matrix form of the triplet getter. The expected length comes from getnumanz64 rather
	/// than a slice count, and each non-null array must match it.
	/// </summary>
	public void getatrip (int[] subi,
	                      int[] subj,
	                      double[] val) {
          long n;
          handle_res(MSK_XX_getnumanz64(native_task,out n));
          if (subi != null) { if (subi.Length != n) { System.Console.WriteLine ("length : "+subi.Length +" / " + n); throw new ArrayLengthException ("getatrip", "subi"); } }
          if (subj != null) { if (subj.Length != n) { System.Console.WriteLine ("length : "+subj.Length +" / " + n); throw new ArrayLengthException ("getatrip", "subj"); } }
          if (val != null) { if (val.Length != n) { System.Console.WriteLine ("length : "+val.Length +" / " + n); throw new ArrayLengthException ("getatrip", "val"); } }

          handle_res(MSK_XX_getatrip(native_task,n,subi,subj,val));
        }

	/// <summary>
	/// Allocates all three arrays from the getnumanz64 count and returns them as a tuple after a
	/// single fill call.
	/// </summary>
	public (int[] subi, int[] subj, double[] val) getatrip () {
          long n;
          handle_res(MSK_XX_getnumanz64(native_task,out n));
          int[] subi = new int[n];
          int[] subj = new int[n];
          double[] val = new double[n];
          handle_res(MSK_XX_getatrip(native_task,n,subi,subj,val));
          return (subi,subj,val);
        }

	/// <summary>
	/// The tolerance is returned through a one-element array. Null is rejected with
	/// ArrayLengthException, the same exception type used for a wrong length. Any length other than
	/// 1 is also rejected.
	/// </summary>
	public void getatruncatetol (double[] tolzero) {
          if (tolzero == null) { throw new ArrayLengthException("getatruncatetol", "tolzero"); }
          if (tolzero != null) { if (tolzero.Length != 1) { System.Console.WriteLine ("length : "+tolzero.Length +" / " + 1); throw new ArrayLengthException ("getatruncatetol", "tolzero"); } }
          handle_res(MSK_XX_getatruncatetol(native_task,tolzero));
        }

	/// <summary>
	/// Allocates the required one-element array and returns it; the value is at index 0.
	/// </summary>
	public double[] getatruncatetol () { double[] tolzero = new double[1]; handle_res(MSK_XX_getatruncatetol(native_task,tolzero)); return tolzero; }

	/// <summary>
	/// Every one of the five arrays is required here: null throws before any length comparison.
	/// Each must hold exactly numnz entries, the count from getnumbarablocktriplets. numnz is
	/// passed to the fill call as the capacity, and num receives the count that the call reports
	/// back.
	/// </summary>
	public void getbarablocktriplet (out long num,
	                                 int[] subi,
	                                 int[] subj,
	                                 int[] subk,
	                                 int[] subl,
	                                 double[] valijkl) {
          long numnz;
          handle_res(MSK_XX_getnumbarablocktriplets(native_task,out numnz));
          if (subi == null) { throw new ArrayLengthException("getbarablocktriplet", "subi"); }
          if (subi != null) { if (subi.Length != numnz) { System.Console.WriteLine ("length : "+subi.Length +" / " + numnz); throw new ArrayLengthException ("getbarablocktriplet", "subi"); } }
          if (subj == null) { throw new ArrayLengthException("getbarablocktriplet", "subj"); }
          if (subj != null) { if (subj.Length != numnz) { System.Console.WriteLine ("length : "+subj.Length +" / " + numnz); throw new ArrayLengthException ("getbarablocktriplet", "subj"); } }
          if (subk == null) { throw new ArrayLengthException("getbarablocktriplet", "subk"); }
          if (subk != null) { if (subk.Length != numnz) { System.Console.WriteLine ("length : "+subk.Length +" / " + numnz); throw new ArrayLengthException ("getbarablocktriplet", "subk"); } }
          if (subl == null) { throw new ArrayLengthException("getbarablocktriplet", "subl"); }
          if (subl != null) { if (subl.Length != numnz) { System.Console.WriteLine ("length : "+subl.Length +" / " + numnz); throw new ArrayLengthException ("getbarablocktriplet", "subl"); } }
          if (valijkl == null) { throw new ArrayLengthException("getbarablocktriplet", "valijkl"); }
          if (valijkl != null) { if (valijkl.Length != numnz) { System.Console.WriteLine ("length : "+valijkl.Length +" / " + numnz); throw new ArrayLengthException ("getbarablocktriplet", "valijkl"); } }

          handle_res(MSK_XX_getbarablocktriplet(native_task,numnz,out num,subi,subj,subk,subl,valijkl));
        }

	/// <summary>
	/// Forwards to the out-parameter overload and returns num, so it keeps the same null and length
	/// rules for all five arrays.
	/// </summary>
	public long getbarablocktriplet (int[] subi,
	                                 int[] subj,
	                                 int[] subk,
	                                 int[] subl,
	                                 double[] valijkl) {
          long num;
          getbarablocktriplet(out num,subi,subj,subk,subl,valijkl);
          return num;
        }

	/// <summary>
	/// Sizes all five arrays to the triplet count, then fills them and returns them with num in one
	/// tuple.
	/// </summary>
	public (long num,
	                                     int[] subi,
	                                     int[] subj,
	                                     int[] subk,
	                                     int[] subl,
	                                     double[] valijkl) getbarablocktriplet () {
          long numnz;
          handle_res(MSK_XX_getnumbarablocktriplets(native_task,out numnz));
          int[] subi = new int[numnz];
          int[] subj = new int[numnz];
          int[] subk = new int[numnz];
          int[] subl = new int[numnz];
          double[] valijkl = new double[numnz];
          long num;
          handle_res(MSK_XX_getbarablocktriplet(native_task,numnz,out num,subi,subj,subk,subl,valijkl));
          return (num,subi,subj,subk,subl,valijkl);
        }

	/// <summary>
	/// The entry count n for position idx comes from getbaraidxinfo. sub and weights are both
	/// required and must each have length n. The fill call also reports i, j and num through out
	/// parameters.
	/// </summary>
	public void getbaraidx (
	                            long                       idx,
	                            out int                   i,
	                            out int                   j,
	                            out long                  num,
	                            long[]                    sub,
	                            double[]                  weights) {
          long n;
          handle_res(MSK_XX_getbaraidxinfo(native_task,idx,out n));
          if (sub == null) { throw new ArrayLengthException("getbaraidx", "sub"); }
          if (sub != null) { if (sub.Length != n) { System.Console.WriteLine ("length : "+sub.Length +" / " + n); throw new ArrayLengthException ("getbaraidx", "sub"); } }
          if (weights == null) { throw new ArrayLengthException("getbaraidx", "weights"); }
          if (weights != null) { if (weights.Length != n) { System.Console.WriteLine ("length : "+weights.Length +" / " + n); throw new ArrayLengthException ("getbaraidx", "weights"); } }

          handle_res(MSK_XX_getbaraidx(native_task,idx,n,out i,out j,out num,sub,weights));
        } // getbaraidx

	/// <summary>
	/// Forwards to the full overload and returns num, keeping i and j as out parameters.
	/// </summary>
	public long getbaraidx (
	                            long                       idx,
	                            out int                   i,
	                            out int                   j,
	                            long[]                    sub,
	                            double[]                  weights) {
          long num;
          getbaraidx(idx,out i,out j,out num,sub,weights);
          return num;
        } // getbaraidx

	/// <summary>
	/// Allocates sub and weights from the getbaraidxinfo count for idx. For example, a count of 3
	/// yields two arrays of length 3, and both are returned with i, j and num.
	/// </summary>
	public (int i,
	                            int j,
	                            long num,
	                            long[] sub,
	                            double[] weights) getbaraidx (
	                            long idx) {

          long n;
          handle_res(MSK_XX_getbaraidxinfo(native_task,idx,out n));
	  long[] sub = new long[n];
	  double[] weights = new double[n];
          int i;
          int j;
          long num;

          handle_res(MSK_XX_getbaraidx(native_task,idx,n,out i,out j,out num,sub,weights));
          return (i,j,num,sub,weights);
        } // getbaraidx

	/// <summary>
	/// Returns only the i and j that belong to idx; no arrays are involved, so no count query is
	/// needed.
	/// </summary>
	public void getbaraidxij (
	                            long                       idx,
	                            out int                   i,
	                            out int                   j) {
          handle_res(MSK_XX_getbaraidxij(native_task,idx,out i,out j));
        }
	/// <summary>
	/// Tuple wrapper over the out-parameter overload.
	/// </summary>
	public (int i,
	                            int j) getbaraidxij (long idx) {

          int i,j;
          getbaraidxij(idx,out i,out j);
	  return (i,j);
        }

	/// <summary>
	/// Gives the entry count for idx. The array getters for idx use this same value as their
	/// required length.
	/// </summary>
	public void getbaraidxinfo (
	                            long                       idx,
	                            out long                   num) {
          handle_res(MSK_XX_getbaraidxinfo(native_task,idx,out num));
        }
	/// <summary>
	/// Value-returning form of the same count query.
	/// </summary>
	public long getbaraidxinfo (
	                            long                       idx) {
          long num;
          handle_res(MSK_XX_getbaraidxinfo(native_task,idx,out num));
          return num;
        }

	/// <summary>
	/// The length required of idxij is nz from getnumbaranz. nz also goes to the fill call as the
	/// capacity, and numnz receives the count the call reports. Null idxij is rejected.
	/// </summary>
	public void getbarasparsity (out long numnz, long[] idxij) {
          long nz;
          handle_res(MSK_XX_getnumbaranz(native_task,out nz));
          if (idxij == null) { throw new ArrayLengthException("getbarasparsity", "idxij"); }
          if (idxij != null) { if (idxij.Length != nz) { System.Console.WriteLine ("length : "+idxij.Length +" / " + nz); throw new ArrayLengthException ("getbarasparsity", "idxij"); } }

          handle_res(MSK_XX_getbarasparsity(native_task,nz,out numnz,idxij));
        }

	/// <summary>
	/// Allocates idxij to nz and returns it paired with the reported numnz.
	/// </summary>
	public (long numnz, long[] idxij) getbarasparsity () {
          long nz;
          handle_res(MSK_XX_getnumbaranz(native_task,out nz));
          long[] idxij = new long[nz];
          long numnz;

          handle_res(MSK_XX_getbarasparsity(native_task,nz,out numnz,idxij));
          return (numnz, idxij);
        }

	/// <summary>
	/// Works like getbarablocktriplet but with four arrays and no subi. The count comes from
	/// getnumbarcblocktriplets, and all four arrays are required and must each have that exact
	/// length.
	/// </summary>
	public void getbarcblocktriplet (out long num,
	                                 int[] subj,
	                                 int[] subk,
	                                 int[] subl,
	                                 double[] valjkl) {
          long numnz;
          handle_res(MSK_XX_getnumbarcblocktriplets(native_task,out numnz));
          if (subj == null) { throw new ArrayLengthException("getbarcblocktriplet", "subj"); }
          if (subj != null) { if (subj.Length != numnz) { System.Console.WriteLine ("length : "+subj.Length +" / " + numnz); throw new ArrayLengthException ("getbarcblocktriplet", "subj"); } }
          if (subk == null) { throw new ArrayLengthException("getbarcblocktriplet", "subk"); }
          if (subk != null) { if (subk.Length != numnz) { System.Console.WriteLine ("length : "+subk.Length +" / " + numnz); throw new ArrayLengthException ("getbarcblocktriplet", "subk"); } }
          if (subl == null) { throw new ArrayLengthException("getbarcblocktriplet", "subl"); }
          if (subl != null) { if (subl.Length != numnz) { System.Console.WriteLine ("length : "+subl.Length +" / " + numnz); throw new ArrayLengthException ("getbarcblocktriplet", "subl"); } }
          if (valjkl == null) { throw new ArrayLengthException("getbarcblocktriplet", "valjkl"); }
          if (valjkl != null) { if (valjkl.Length != numnz) { System.Console.WriteLine ("length : "+valjkl.Length +" / " + numnz); throw new ArrayLengthException ("getbarcblocktriplet", "valjkl"); } }

          handle_res(MSK_XX_getbarcblocktriplet(native_task,numnz,out num,subj,subk,subl,valjkl));
        }

	/// <summary>
	/// Forwards to the out-parameter overload and returns num.
	/// </summary>
	public long getbarcblocktriplet (int[] subj,
	                                 int[] subk,
	                                 int[] subl,
	                                 double[] valjkl) {
          long num;
          getbarcblocktriplet(out num,subj,subk,subl,valjkl);
          return num;
        }

	/// <summary>
	/// Sizes the four arrays to the triplet count, fills them and returns them with num.
	/// </summary>
	public (long num,
	                                     int[] subj,
	                                     int[] subk,
	                                     int[] subl,
	                                     double[] valjkl) getbarcblocktriplet () {
          long numnz;
          handle_res(MSK_XX_getnumbarcblocktriplets(native_task,out numnz));
          int[] subj = new int[numnz];
          int[] subk = new int[numnz];
          int[] subl = new int[numnz];
          double[] valjkl = new double[numnz];
          long num;
          handle_res(MSK_XX_getbarcblocktriplet(native_task,numnz,out num,subj,subk,subl,valjkl));
          return (num,subj,subk,subl,valjkl);
        }

	/// <summary>
	/// The count from getbarcidxinfo for idx sets the required length of both sub and weights;
	/// neither may be null. j and num come back from the fill call.
	/// </summary>
	public void getbarcidx (
	                            long                       idx,
	                            out int                   j,
	                            out long                  num,
	                            long[]                    sub,
	                            double[]                  weights) {
          long n;
          handle_res(MSK_XX_getbarcidxinfo(native_task,idx,out n));
          if (sub == null) { throw new ArrayLengthException("getbarcidx", "sub"); }
          if (sub != null) { if (sub.Length != n) { System.Console.WriteLine ("length : "+sub.Length +" / " + n); throw new ArrayLengthException ("getbarcidx", "sub"); } }
          if (weights == null) { throw new ArrayLengthException("getbarcidx", "weights"); }
          if (weights != null) { if (weights.Length != n) { System.Console.WriteLine ("length : "+weights.Length +" / " + n); throw new ArrayLengthException ("getbarcidx", "weights"); } }

          handle_res(MSK_XX_getbarcidx(native_task,idx,n,out j,out num,sub,weights));
        }

	/// <summary>
	/// Allocates sub and weights from the count for idx and returns them with j and num.
	/// </summary>
	public (int j,
	                            long num,
	                            long[] sub,
	                            double[] weights) getbarcidx (
	                            long idx) {

          long n;
          handle_res(MSK_XX_getbarcidxinfo(native_task,idx,out n));
          int j;
          long num;
	  long[] sub = new long[n];
	  double[] weights = new double[n];

          handle_res(MSK_XX_getbarcidx(native_task,idx,n,out j,out num,sub,weights));
	  return (j,num,sub,weights);

        }

	/// <summary>
	/// Entry count for idx; the getbarcidx overloads use it as their array length.
	/// </summary>
	public void getbarcidxinfo (
	                            long                       idx,
	                            out long                   num) {
          handle_res(MSK_XX_getbarcidxinfo(native_task,idx,out num));
        }
	/// <summary>
	/// Value-returning form of the same count query.
	/// </summary>
	public long getbarcidxinfo (
	                            long                       idx) {
          long num;
          handle_res(MSK_XX_getbarcidxinfo(native_task,idx,out num));
          return num;
        }

	/// <summary>
	/// Returns the j recorded for idx through an out parameter.
	/// </summary>
	public void getbarcidxj (
	                            long                       idx,
	                            out int                   j) {
          handle_res(MSK_XX_getbarcidxj(native_task,idx,out j));
        }
	/// <summary>
	/// Value-returning form of the same lookup.
	/// </summary>
	public int getbarcidxj (
	                            long                       idx) {
          int j;
          handle_res(MSK_XX_getbarcidxj(native_task,idx,out j));
          return j;
        }

	/// <summary>
	/// The length of idxj must equal nz from getnumbarcnz. nz is passed as the capacity, and numnz
	/// receives the reported count.
	/// </summary>
	public void getbarcsparsity (out long numnz, long[] idxj) {
          long nz;
          handle_res(MSK_XX_getnumbarcnz(native_task,out nz));
          if (idxj == null) { throw new ArrayLengthException("getbarcsparsity", "idxj"); }
          if (idxj != null) { if (idxj.Length != nz) { System.Console.WriteLine ("length : "+idxj.Length +" / " + nz); throw new ArrayLengthException ("getbarcsparsity", "idxj"); } }

          handle_res(MSK_XX_getbarcsparsity(native_task,nz,out numnz,idxj));
        }

	/// <summary>
	/// Allocates idxj to nz and returns it with numnz.
	/// </summary>
	public (long numnz, long[] idxj) getbarcsparsity () {
          long nz;
          handle_res(MSK_XX_getnumbarcnz(native_task,out nz));
          long[] idxj = new long[nz];
          long numnz;

          handle_res(MSK_XX_getbarcsparsity(native_task,nz,out numnz,idxj));
          return (numnz,idxj);
        }

	/// <summary>
	/// The required length of barsj is the getlenbarvarj value for the same j, so j must be valid
	/// before any check runs. whichsol selects the solution being read.
	/// </summary>
	public void getbarsj (
	                            soltype                   whichsol,
	                            int                        j,
	                            double[]                   barsj) {

          long len;
          handle_res(MSK_XX_getlenbarvarj(native_task,j,out len));
          if (barsj == null) { throw new ArrayLengthException("getbarsj", "barsj"); }
          if (barsj != null) { if (barsj.Length != len) { System.Console.WriteLine ("length : "+barsj.Length +" / " + len); throw new ArrayLengthException ("getbarsj", "barsj"); } }
          handle_res(MSK_XX_getbarsj(native_task, whichsol, j, barsj));
	} // getbarsj


	/// <summary>
	/// Sizes barsj from getlenbarvarj for j and fills it for the solution selected by whichsol.
	/// </summary>
	public double[] getbarsj (
	                            soltype                   whichsol,
	                            int                        j) {

          long len;
          handle_res(MSK_XX_getlenbarvarj(native_task,j,out len));
          double[] barsj = new double[len];

          handle_res(MSK_XX_getbarsj(native_task, whichsol, j, barsj));
          return barsj;
    }

	/// <summary>
	/// No count is queried here: the caller supplies slicesize, and barsslice must have exactly
	/// that length. Null is rejected before the length comparison.
	/// </summary>
	public void getbarsslice (
	                            soltype                   whichsol,
	                            int                        first,
	                            int                        last,
	                            long                      slicesize,
	                            double[]                   barsslice){
	  if (barsslice == null) { throw new ArrayLengthException("getbarsslice", "barsslice"); }
	  if (barsslice != null) { if (barsslice.Length != slicesize) { System.Console.WriteLine ("length : "+barsslice.Length +" / " + slicesize); throw new ArrayLengthException ("getbarsslice", "barsslice"); } }

          handle_res(MSK_XX_getbarsslice(native_task, whichsol,
	                 first,last,slicesize,
	                 barsslice));
	} // getbarsslice


	/// <summary>
	/// Allocates exactly slicesize doubles from the caller's value and fills them for first..last.
	/// </summary>
	public double[] getbarsslice (
	                            soltype                   whichsol,
	                            int                        first,
	                            int                        last,
	                            long                      slicesize) {

          double[] barsslice = new double[slicesize];

          handle_res(MSK_XX_getbarsslice(native_task, whichsol,
	                 first,last,slicesize,
	                 barsslice));
          return barsslice;
    }

	/// <summary>
        /// Obtains the name of a symmetric matrix variable.
        /// </summary>
	public void        getbarvarname (int                       i,
	                            StringBuilder                   name) {

          // The name length is read first so the byte buffer can be sized. One extra byte is
          // added, so a 2-character ASCII name uses a 3-byte buffer, and that size is passed to
          // the fetch.
          int len;
          getbarvarnamelen (i,out len);

          byte[] b = new byte [len+1];
          handle_res (MSK_XX_getbarvarname(native_task,i,len+1,b));
          // The builder is emptied before appending, so it ends up holding only the fetched name.
          name.Length = 0;
          name.Append(Utils.UTF8_to_String(b));
        }

	/// <summary>
	/// Same length-then-fetch sequence as the StringBuilder overload, but the decoded string is
	/// returned.
	/// </summary>
	public string      getbarvarname (int                       i) {

          int len;
          getbarvarnamelen (i,out len);

          byte[] b = new byte [len+1];
          handle_res (MSK_XX_getbarvarname(native_task,i,len+1,b));

          return Utils.UTF8_to_String(b);
        }

        /// <summary>
	/// Obtains the index of a semidefinite variable from its name.
	/// </summary>
	public void        getbarvarnameindex (string                 somename,
		                            out int                   asgn,
		                            out int                   index) {
	  // Null somename throws; otherwise the name is encoded to UTF-8 bytes before the lookup. asgn
	  // and index are both reported by the native call.
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getbarvarnameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);

          handle_res(MSK_XX_getbarvarnameindex(native_task,s,out asgn,out index));
	}

        /// <summary>
	/// Obtains the index of a semidefinite variable from its name.
	/// </summary>
	public int        getbarvarnameindex (string                 somename,
		                            out int                   asgn) {
	  // Same lookup; index is returned and asgn stays an out parameter.
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getbarvarnameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);
          int index;
          handle_res(MSK_XX_getbarvarnameindex(native_task,s,out asgn,out index));
          return index;
	}

        /// <summary>
	/// Obtains the index of a semidefinite variable from its name.
	/// </summary>
	public (int asgn, int index) getbarvarnameindex (string                 somename) {
                // Same lookup, with asgn and index returned together as a tuple.
                int asgn;
                int index;
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getbarvarnameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);

          handle_res(MSK_XX_getbarvarnameindex(native_task,s,out asgn,out index));
                return (asgn, index);
	}

	/// <summary>
        /// Obtains the length of the name of a symmetric matrix variable.
        /// </summary>
	public void        getbarvarnamelen (int                       i,
		                            out int                   len) {
          // Gives the name length that getbarvarname uses to size its buffer (len+1 bytes).
          handle_res(MSK_XX_getbarvarnamelen(native_task, i, out len));
	} // getbarvarnamelen

	/// <summary>
	/// Value-returning form of the length query.
	/// </summary>
	public int        getbarvarnamelen (int                       i) {
          int len;
          handle_res(MSK_XX_getbarvarnamelen(native_task, i, out len));
          return len;
	} // getbarvarnamelen

	/// <summary>
	/// Same pattern as getbarsj: the length of barxj must equal getlenbarvarj for j, and null is
	/// rejected.
	/// </summary>
	public void getbarxj (
	                            soltype                   whichsol,
	                            int                        j,
	                            double[]                   barxj) {

          long len;
          handle_res(MSK_XX_getlenbarvarj(native_task,j,out len));
          if (barxj == null) { throw new ArrayLengthException("getbarxj", "barxj"); }
          if (barxj != null) { if (barxj.Length != len) { System.Console.WriteLine ("length : "+barxj.Length +" / " + len); throw new ArrayLengthException ("getbarxj", "barxj"); } }


          handle_res(MSK_XX_getbarxj(native_task, whichsol, j, barxj));

	} // getbarxj


	/// <summary>
	/// Sizes barxj from getlenbarvarj for j and fills it for whichsol.
	/// </summary>
	public double[] getbarxj (
	                            soltype                   whichsol,
	                            int                        j) {

          long len;
          handle_res(MSK_XX_getlenbarvarj(native_task,j,out len));
          double[] barxj = new double[len];

          handle_res(MSK_XX_getbarxj(native_task, whichsol, j, barxj));

          return barxj;
    }

	/// <summary>
	/// Same as getbarsslice: the length of barxslice must equal the slicesize the caller passes,
	/// and no count is queried.
	/// </summary>
	public void getbarxslice (
                                    soltype                   whichsol,
                                    int                        first,
                                    int                        last,
                                    long                      slicesize,
                                    double[]                   barxslice) {
	  if (barxslice == null) { throw new ArrayLengthException("getbarxslice", "barxslice"); }
	  if (barxslice != null) { if (barxslice.Length != slicesize) { System.Console.WriteLine ("length : "+barxslice.Length +" / " + slicesize); throw new ArrayLengthException ("getbarxslice", "barxslice"); } }

          handle_res(MSK_XX_getbarxslice(native_task, whichsol, first, last, slicesize, barxslice));

	} // getbarxslice


	/// <summary>
	/// Allocates slicesize doubles and fills them for first..last.
	/// </summary>
	public double[] getbarxslice (
	                            soltype                   whichsol,
	                            int                        first,
	                            int                        last,
	                            long                      slicesize) {

          double[] barxslice = new double[slicesize];

          handle_res(MSK_XX_getbarxslice(native_task, whichsol, first, last, slicesize, barxslice));

          return barxslice;
    }

	/// <summary>
	/// The expected length comes from getnumvar. A non-null c must match it; a null c skips the
	/// check.
	/// </summary>
	public void getc (
	                            double[]                   c) {
	  int num;
          getnumvar(out num);
          if (c != null) { if (c.Length != num) { System.Console.WriteLine ("length : "+c.Length +" / " + num); throw new ArrayLengthException ("getc", "c"); } }
          handle_res(MSK_XX_getc(native_task,c));
	} // getc

	/// <summary>
	/// Sizes c to the getnumvar count and fills it.
	/// </summary>
	public double[] getc () {
	  int num;
	  getnumvar(out num);
          double[] c = new double[num];
          handle_res(MSK_XX_getc(native_task,c));
          return c;
	} // getc

	/// <summary>
	/// Reads the scalar cfix through an out parameter; no array or length check is involved.
	/// </summary>
	public void        getcfix (			out double                 cfix) {
          handle_res(MSK_XX_getcfix(native_task, out cfix));
	} // getcfix

	/// <summary>
	/// Value-returning form of the cfix getter.
	/// </summary>
	public double        getcfix () {
          double cfix;
          handle_res(MSK_XX_getcfix(native_task, out cfix));
          return cfix;
	} // getcfix

	/// <summary>
	/// Obtains one objective coefficient.
	/// </summary>
	public void	   getcj (int			    j,
		                     out double	    cj) {
	  // Reads the single coefficient at index j.
	  handle_res(MSK_XX_getcj(native_task,
				       j,out cj));
	}

	/// <summary>
	/// Obtains one objective coefficient.
	/// </summary>
	public double	   getcj (int			    j) {
	  // Returns the coefficient at index j directly.
	  double cj;
	  handle_res(MSK_XX_getcj(native_task,
				       j,out cj)); return cj;
	}

	/// <summary>
	/// The number of values to read, num_, is taken from subj.Length, so c must be the same length
	/// as subj. For example, subj {0,4,9} needs c of length 3. Both arrays are required.
	/// </summary>
	public void	       getclist (
		                     int[]                         subj,
		                     double[]                      c) {
          int num_ = subj == null ? 0 : subj.Length;
          if (subj != null) { if (subj.Length !=num_) throw new ArrayLengthException("getclist", "subj"); }

	  if (subj == null) { throw new ArrayLengthException("getclist", "subj"); }

	  if (c == null) { throw new ArrayLengthException("getclist", "c"); }
	  if (c != null) { if (c.Length != num_) { System.Console.WriteLine ("length : "+c.Length +" / " + num_); throw new ArrayLengthException ("getclist", "c"); } }



	  // num_ is passed together with subj and c, so the call receives the count the arrays were
	  // checked against.
	  handle_res(MSK_XX_getclist(native_task,num_,subj,
	                                 c));
        }

	/// <summary>
	/// Computes num_ from subj and rejects a null subj.
	/// </summary>
	public double[] getclist (
		                     int[]                         subj) {
          int num_ = subj == null ? 0 : subj.Length;
          if (subj != null) { if (subj.Length !=num_) throw new ArrayLengthException("getclist", "subj"); }
          if (subj == null) { throw new ArrayLengthException("getclist", "subj"); }


          // c is sized to match subj, one slot per requested index.
          double[] c = new double[num_];

	  handle_res(MSK_XX_getclist(native_task,num_,subj,
	                                 c));

          return c;
        }

	/// <summary>Obtains bound information for one constraint.</summary>
	public void	   getconbound (
		                     int			                i,
		                     out boundkey               bk,
		                     out double	               bl,
		                     out double	               bu) {
	  // Reads the bound key and both bound values of constraint i through out parameters.
	  handle_res(MSK_XX_getconbound(native_task,i,out bk,out bl,out bu));

	} // getconbound


	/// <summary>
	/// Tuple form of the single-constraint bound getter.
	/// </summary>
	public (boundkey bk,
                                double bl,
                                double bu) getconbound (
		                     int			                i) {
	  boundkey bk;
          double bl;
          double bu;
	  handle_res(MSK_XX_getconbound(native_task,i,out bk,out bl,out bu));

          return (bk,bl,bu);

	} // getconbound

	/// <summary>
        /// Obtains bounds information for a slice of the constraints.
        /// </summary>
	public void	   getconboundslice (
		                     int			         first,
		                     int			         last,
		                     boundkey[]                 bk,
		                     double[]	                   bl,
		                     double[]	                   bu) {
	  // Each non-null array must have length last - first. For example, first=3 and last=7 need
	  // length 4 for bk, bl and bu. A null array skips its check.
	  if (bk != null) { if (bk.Length != last - first) throw new ArrayLengthException("getconboundslice", "bk"); }

	  if (bl != null) { if (bl.Length != last - first) { System.Console.WriteLine ("length : "+bl.Length +" / " + (last-first)); throw new ArrayLengthException ("getconboundslice", "bl"); } }

	  if (bu != null) { if (bu.Length != last - first) { System.Console.WriteLine ("length : "+bu.Length +" / " + (last-first)); throw new ArrayLengthException ("getconboundslice", "bu"); } }


	  handle_res(MSK_XX_getconboundslice(native_task,first,last,bk,bl,bu));
	} // getconboundslice


	/// <summary>
	/// Allocating form of the slice bound getter.
	/// </summary>
	public (boundkey[] bk,
                double[] bl,
                double[] bu) getconboundslice (
		                     int			         first,
		                     int			         last) {

	  // Arrays are sized last - first, the same length the checking overload requires.
	  boundkey[] bk = new boundkey[last - first];
	  double[] bl = new double[last - first];
	  double[] bu = new double[last - first];


	  handle_res(MSK_XX_getconboundslice(native_task,first,last,bk,bl,bu));
          return (bk,bl,bu);
	} // getconboundslice

	/// <summary>
	/// getconeinfo is called first to learn the member count. A non-null submem must have exactly
	/// that length before getcone fills it. ct and conepar are written by both calls.
	/// </summary>
	public void        getcone (int                       k,
                                 out conetype                   ct,
                                 out double                 conepar,
                                 out int                    nummem,
	                           int[]                   submem) {

          int nummemtmp;
          handle_res(MSK_XX_getconeinfo(native_task,k,out ct,out conepar,out nummemtmp));

          if (submem != null) { if (submem.Length != nummemtmp) { System.Console.WriteLine ("length : "+submem.Length +" / " + nummemtmp); throw new ArrayLengthException ("getcone", "submem"); } }


          handle_res(MSK_XX_getcone(native_task,k,out ct,out conepar,out nummem,submem));


        }

	/// <summary>
	/// Allocates submem from the member count reported by getconeinfo, then fills it.
	/// </summary>
	public (conetype ct,
                                 double conepar,
                                 int nummem,
	                           int[]                   submem) getcone (int                       k) {

          conetype ct;
          double conepar;
          int nummem;

          int nummemtmp;
          handle_res(MSK_XX_getconeinfo(native_task,k,out ct,out conepar,out nummemtmp));
          // nummemtmp sets the array size; nummem is reported separately by the fill call and
          // returned.
          int[] submem = new int[nummemtmp];

          handle_res(MSK_XX_getcone(native_task,k,out ct,out conepar,out nummem,submem));
          return (ct,conepar,nummem,submem);


        }

	/// <summary>
	/// Reads the cone type, parameter and member count without touching any member array.
	/// </summary>
	public void        getconeinfo (int                       k,
                                      out conetype                   ct,
                                      out double                 conepar,
                                      out int                    nummem) {

          handle_res(MSK_XX_getconeinfo(native_task,k,out ct,out conepar,out nummem));
        } // getconeinfo

	/// <summary>
	/// Tuple form of the cone info getter.
	/// </summary>
	public (conetype ct,
                                      double conepar,
                                      int nummem) getconeinfo (int                       k) {

          conetype ct;
          double conepar;
          int nummem;

          handle_res(MSK_XX_getconeinfo(native_task,k,out ct,out conepar,out nummem));

          return (ct,conepar,nummem);
        } // getconeinfo

	/// <summary>
        /// Obtains the name of a cone.
        /// </summary>
	public void        getconename (int                       i,
	                            StringBuilder                   name) {

          // Uses the same length-then-fetch sequence as getbarvarname: the buffer is len+1 bytes
          // and the builder is emptied before the decoded name is appended.
          int len;
          getconenamelen (i,out len);

          byte[] b = new byte [len+1];
          handle_res (MSK_XX_getconename(native_task,i,len+1,b));
          name.Length = 0;
          name.Append(Utils.UTF8_to_String(b));
        } // getconename

	/// <summary>
	/// Returns the decoded cone name instead of filling a builder.
	/// </summary>
	public string      getconename (int                       i) {

          int len;
          getconenamelen (i,out len);

          byte[] b = new byte [len+1];
          handle_res (MSK_XX_getconename(native_task,i,len+1,b));

          return Utils.UTF8_to_String(b);
        } // getconename

	/// <summary>
        /// Obtains the index of a cone from its name.
        /// </summary>
	public void        getconenameindex (string                 somename,
		                            out int                   asgn,
		                            out int                   index) {
	  // Null somename throws; otherwise the name is UTF-8 encoded before the lookup, which reports
	  // asgn and index.
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getconenameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);

          handle_res(MSK_XX_getconenameindex(native_task,s,out asgn,out index));
	}

	/// <summary>
	/// Returns index and keeps asgn as an out parameter.
	/// </summary>
	public int        getconenameindex (string                 somename,
		                            out int                   asgn) {
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getconenameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);
          int index;
          handle_res(MSK_XX_getconenameindex(native_task,s,out asgn,out index));
          return index;
	}

	/// <summary>
	/// Returns asgn and index together as a tuple.
	/// </summary>
	public (int asgn, int index) getconenameindex (string                 somename) {
                int asgn;
                int index;
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getconenameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);

          handle_res(MSK_XX_getconenameindex(native_task,s,out asgn,out index));
                return (asgn, index);
	}

	/// <summary>
        /// Obtains the length of the name of a cones.
        /// </summary>
	public void        getconenamelen (int                       i,
		                            out int                   len) {
          // Gives the length that getconename uses to size its buffer.
          handle_res(MSK_XX_getconenamelen(native_task, i, out len));
	} // getconenamelen

	/// <summary>
	/// Value-returning form of the cone name length query.
	/// </summary>
	public int        getconenamelen (int                       i) {
          int len;
          handle_res(MSK_XX_getconenamelen(native_task, i, out len));
          return len;
	} // getconenamelen

	/// <summary>
        /// Obtains the name of a constraint.
        /// </summary>
	public void        getconname (int                       i,
	                            StringBuilder                   name) {

          // The length is queried through the native call directly rather than through a wrapper,
          // and then sizes the len+1 byte buffer.
          int len;
          handle_res(MSK_XX_getconnamelen(native_task, i, out len));

          byte[] b = new byte [len+1];
          handle_res (MSK_XX_getconname(native_task,i,len+1,b));
          name.Length = 0;
          name.Append(Utils.UTF8_to_String(b));
        } // getconname

	/// <summary>
	/// Same sequence, returning the decoded constraint name as a string.
	/// </summary>
	public string      getconname (int                       i) {

          int len;
          handle_res(MSK_XX_getconnamelen(native_task, i, out len));

          byte[] b = new byte [len+1];
          handle_res (MSK_XX_getconname(native_task,i,len+1,b));

          return Utils.UTF8_to_String(b);
        } // getconname

        /// <summary>
	/// Obtains the index of a constraints from its name.
	/// </summary>
	public void        getconnameindex (string                 somename,
		                            out int                   asgn,
		                            out int                   index) {
	  // Null somename throws before encoding; the UTF-8 bytes go to the lookup, which sets asgn
	  // and index.
	  byte[] s = null;
          if (somename == null) { throw new ArrayLengthException("getconnameindex", "somename"); }
	  if (somename != null) s = Utils.String_to_UTF8(somename);

          handle_res(MSK_XX_getconnameindex(native_task,s,out asgn,out index));
	}
  }
}
