  /*
   * Setter wrappers that push model data, bounds, solution values, names and parameters from
   * managed arrays and strings into the native task held in native_task. Most methods first check
   * arguments on the managed side. These checks cover nulls, equal lengths of parallel arrays,
   * slice widths of last-first, and sizes fetched from the native task itself. Only then do they
   * call the matching native function and pass its result code to handle_res. Strings are
   * converted to UTF-8 byte arrays before crossing. An argument rejected by a managed check throws
   * ArrayLengthException and never reaches the native setter.
   */
  namespace evnerel {
  using System;

  public partial class Task : System.IDisposable {

    /// <summary>
    /// Sends one batch of entries as four parallel arrays (subi, subj, alphaptrb, alphaptre)
    /// together with matidx and weights. Only the four parallel arrays have their lengths compared
    /// here. matidx and weights are checked for null only, and their sizes are left to the native
    /// call.
    /// </summary>
    public void putbaraijlist (int[] subi, int[] subj, long[] alphaptrb, long[] alphaptre, long[] matidx, double[] weights) {
      // The common count is the largest length among the four arrays, with a null array counted as
      // 0. Every non-null array must then equal it. For example, with subi of length 3 and subj of
      // length 2, num_ is 3 and the subj check throws.
      int num_ = System.Math.Max (System.Math.Max (System.Math.Max ((subi == null) ? 0 : subi.Length, (subj == null) ? 0 : subj.Length), (alphaptrb == null) ? 0 : alphaptrb.Length), (alphaptre == null) ? 0 : alphaptre.Length);
      if (subi != null && subi.Length != num_) throw new ArrayLengthException("putbaraijlist", "subi,subj,alphaptrb,alphaptre");
      if (subj != null && subj.Length != num_) throw new ArrayLengthException("putbaraijlist", "subi,subj,alphaptrb,alphaptre");
      if (alphaptrb != null && alphaptrb.Length != num_) throw new ArrayLengthException("putbaraijlist", "subi,subj,alphaptrb,alphaptre");
      if (alphaptre != null && alphaptre.Length != num_) throw new ArrayLengthException("putbaraijlist", "subi,subj,alphaptrb,alphaptre");
      // Null checks run after the length checks. A null array is therefore reported by its own
      // name only when all non-null arrays already agree, for example subi null with the other
      // three of length 2. If all four are null, num_ is 0 and the subi check is the one that
      // fires.
      if (subi == null) throw new ArrayLengthException("putbaraijlist", "subi");
      if (subj == null) throw new ArrayLengthException("putbaraijlist", "subj");
      if (alphaptrb == null) throw new ArrayLengthException("putbaraijlist", "alphaptrb");
      if (alphaptre == null) throw new ArrayLengthException("putbaraijlist", "alphaptre");
      if (matidx == null) throw new ArrayLengthException("putbaraijlist", "matidx");
      if (weights == null) throw new ArrayLengthException("putbaraijlist", "weights");
      handle_res(MSK_XX_putbaraijlist(native_task, num_, subi, subj, alphaptrb, alphaptre, matidx, weights));
    }
    /// <summary>
    /// Sends rows given by subi with begin and end pointers ptrb and ptre. The per-entry arrays
    /// subj and nummat must be equally long. matidx and weights must each be exactly as long as the
    /// sum of nummat.
    /// </summary>
    public void putbararowlist (int[] subi, long[] ptrb, long[] ptre, int[] subj, long[] nummat, long[] matidx, double[] weights) {
      // Only subi, ptrb and ptre form the parallel group that sets num_, which is the row count
      // passed to the native call. subj and nummat are sized against each other further down.
      int num_ = System.Math.Max (System.Math.Max ((subi == null) ? 0 : subi.Length, (ptrb == null) ? 0 : ptrb.Length), (ptre == null) ? 0 : ptre.Length);
      if (subi != null && subi.Length != num_) throw new ArrayLengthException("putbararowlist", "subi,ptrb,ptre");
      if (ptrb != null && ptrb.Length != num_) throw new ArrayLengthException("putbararowlist", "subi,ptrb,ptre");
      if (ptre != null && ptre.Length != num_) throw new ArrayLengthException("putbararowlist", "subi,ptrb,ptre");
      if (subi == null) throw new ArrayLengthException("putbararowlist", "subi");
      if (ptrb == null) throw new ArrayLengthException("putbararowlist", "ptrb");
      if (ptre == null) throw new ArrayLengthException("putbararowlist", "ptre");
      if (subj == null) throw new ArrayLengthException("putbararowlist", "subj");
      if (nummat == null) throw new ArrayLengthException("putbararowlist", "nummat");
      // nummat must pair one-to-one with subj. This comparison dereferences subj, so the null
      // check on subj above has to stay before it.
      if (nummat != null && nummat.Length != subj.Length) { System.Console.WriteLine("length : {0} / {1}",nummat.Length,subj.Length); throw new ArrayLengthException("putbararowlist", "nummat"); }
      // The total is summed in a long. For nummat {2, 1} the total is 3, so matidx must hold
      // exactly 3 entries.
      long num_nummat_ = 0; { foreach (long v in nummat) num_nummat_ += v; }
      if (matidx == null) throw new ArrayLengthException("putbararowlist", "matidx");
      if (matidx != null && matidx.Length != num_nummat_) { System.Console.WriteLine("length : {0} / {1}",matidx.Length,num_nummat_); throw new ArrayLengthException("putbararowlist", "matidx"); }
      // The same sum is taken again, and weights must also have exactly that many entries. With
      // nummat {2, 1}, both matidx and weights need length 3.
      long num__ = 0; { foreach (long v in nummat) num__ += v; }
      if (weights == null) throw new ArrayLengthException("putbararowlist", "weights");
      if (weights != null && weights.Length != num__) { System.Console.WriteLine("length : {0} / {1}",weights.Length,num__); throw new ArrayLengthException("putbararowlist", "weights"); }
      handle_res(MSK_XX_putbararowlist(native_task, num_, subi, ptrb, ptre, subj, nummat, matidx, weights));
    }
    /// <summary>
    /// Sends coefficient entries as four parallel arrays (subj, subk, subl, valjkl). Here the count
    /// is a long, num__, and it is passed to the native call as the entry count.
    /// </summary>
    public void putbarcblocktriplet (int[] subj, int[] subk, int[] subl, double[] valjkl) {
      long num__ = System.Math.Max (System.Math.Max (System.Math.Max ((subj == null) ? 0 : subj.Length, (subk == null) ? 0 : subk.Length), (subl == null) ? 0 : subl.Length), (valjkl == null) ? 0 : valjkl.Length);
      if (subj != null && subj.Length != num__) throw new ArrayLengthException("putbarcblocktriplet", "subj,subk,subl,valjkl");
      if (subk != null && subk.Length != num__) throw new ArrayLengthException("putbarcblocktriplet", "subj,subk,subl,valjkl");
      if (subl != null && subl.Length != num__) throw new ArrayLengthException("putbarcblocktriplet", "subj,subk,subl,valjkl");
      if (valjkl != null && valjkl.Length != num__) throw new ArrayLengthException("putbarcblocktriplet", "subj,subk,subl,valjkl");
      if (subj == null) throw new ArrayLengthException("putbarcblocktriplet", "subj");
      // These per-array rechecks compare against the same num__ as the group checks above. When
      // one fails, it prints a "length : actual / expected" line to the console before throwing.
      if (subj != null && subj.Length != num__) { System.Console.WriteLine("length : {0} / {1}",subj.Length,num__); throw new ArrayLengthException("putbarcblocktriplet", "subj"); }
      if (subk == null) throw new ArrayLengthException("putbarcblocktriplet", "subk");
      if (subk != null && subk.Length != num__) { System.Console.WriteLine("length : {0} / {1}",subk.Length,num__); throw new ArrayLengthException("putbarcblocktriplet", "subk"); }
      if (subl == null) throw new ArrayLengthException("putbarcblocktriplet", "subl");
      if (subl != null && subl.Length != num__) { System.Console.WriteLine("length : {0} / {1}",subl.Length,num__); throw new ArrayLengthException("putbarcblocktriplet", "subl"); }
      if (valjkl == null) throw new ArrayLengthException("putbarcblocktriplet", "valjkl");
      if (valjkl != null && valjkl.Length != num__) { System.Console.WriteLine("length : {0} / {1}",valjkl.Length,num__); throw new ArrayLengthException("putbarcblocktriplet", "valjkl"); }
      handle_res(MSK_XX_putbarcblocktriplet(native_task, num__, subj, subk, subl, valjkl));
    }
    /// <summary>
    /// Pairs each entry of sub with the weight at the same position for the element at j. Both
    /// arrays are required and must have equal length, and that length becomes the count passed on
    /// as a long.
    /// </summary>
    public void putbarcj (int j, long[] sub, double[] weights) {
      long num__ = System.Math.Max ((sub == null) ? 0 : sub.Length, (weights == null) ? 0 : weights.Length);
      if (sub != null && sub.Length != num__) throw new ArrayLengthException("putbarcj", "sub,weights");
      if (weights != null && weights.Length != num__) throw new ArrayLengthException("putbarcj", "sub,weights");
      if (sub == null) throw new ArrayLengthException("putbarcj", "sub");
      if (weights == null) throw new ArrayLengthException("putbarcj", "weights");
      handle_res(MSK_XX_putbarcj(native_task, j, num__, sub, weights));
    }

    /// <summary>
    /// The expected length is not derived from the arguments but queried from the native task for
    /// element j. That query's result goes through handle_res before barsj is checked at all. barsj
    /// must then match the reported length exactly.
    /// </summary>
    public void putbarsj (soltype whichsol, int j, double[] barsj) {
      long maxnum;
      handle_res(MSK_XX_getlenbarvarj(native_task, j, out maxnum));
      if (barsj == null) throw new ArrayLengthException("putbarsj", "barsj");
      // An exact match is required, not a minimum. With a reported length of 6, passing 7 values
      // throws just as passing 5 would.
      if (barsj != null && barsj.Length != maxnum) { System.Console.WriteLine("length : {0} / {1}",barsj.Length,maxnum); throw new ArrayLengthException("putbarsj", "barsj"); }
      handle_res(MSK_XX_putbarsj(native_task, whichsol, j, barsj));
    }
    /// <summary>
    /// A null name is allowed. name_utf8 then stays null, and that null is what goes to the native
    /// call; any other string is first converted to UTF-8.
    /// </summary>
    public void putbarvarname (int j, string name) {
      byte[] name_utf8 = null; if (name != null) name_utf8=Utils.String_to_UTF8(name);
      handle_res(MSK_XX_putbarvarname(native_task, j, name_utf8));
    }
    /// <summary>
    /// Same pattern as putbarsj: the length of element j is fetched from the native task first, and
    /// barxj must match it exactly before the values are written for the chosen solution.
    /// </summary>
    public void putbarxj (soltype whichsol, int j, double[] barxj) {
      long maxnum;
      handle_res(MSK_XX_getlenbarvarj(native_task, j, out maxnum));
      if (barxj == null) throw new ArrayLengthException("putbarxj", "barxj");
      if (barxj != null && barxj.Length != maxnum) { System.Console.WriteLine("length : {0} / {1}",barxj.Length,maxnum); throw new ArrayLengthException("putbarxj", "barxj"); }
      handle_res(MSK_XX_putbarxj(native_task, whichsol, j, barxj));
    }
    /// <summary>
    /// Scalar setters like this one do no managed checks. The value goes straight to the native
    /// call, and its result code goes to handle_res.
    /// </summary>
    public void putcfix (double cfix) {
      handle_res(MSK_XX_putcfix(native_task, cfix));
    }
    public void putcj (int j, double cj) {
      handle_res(MSK_XX_putcj(native_task, j, cj));
    }
    /// <summary>
    /// Index/value pairs: subj[k] selects the position and val[k] is its value. Both are required,
    /// and the shared length is the count.
    /// </summary>
    public void putclist (int[] subj, double[] val) {
      int num_ = System.Math.Max ((subj == null) ? 0 : subj.Length, (val == null) ? 0 : val.Length);
      if (subj != null && subj.Length != num_) throw new ArrayLengthException("putclist", "subj,val");
      if (val != null && val.Length != num_) throw new ArrayLengthException("putclist", "subj,val");
      if (subj == null) throw new ArrayLengthException("putclist", "subj");
      if (val == null) throw new ArrayLengthException("putclist", "val");
      handle_res(MSK_XX_putclist(native_task, num_, subj, val));
    }
    /// <summary>
    /// Sets one constraint's bound key and both bound values in a single call. Nothing is checked
    /// here, so an out-of-range i is left to the native result.
    /// </summary>
    public void putconbound (int i, boundkey bkc, double blc, double buc) {
      handle_res(MSK_XX_putconbound(native_task, i, bkc, blc, buc));
    }

    /// <summary>
    /// Four parallel arrays give, for each listed constraint index in sub, its key and lower and
    /// upper bound. The count is their common length, and every one of the four must be non-null.
    /// </summary>
    public void putconboundlist (int[] sub, boundkey[] bkc, double[] blc, double[] buc) {
      int num_ = System.Math.Max (System.Math.Max (System.Math.Max ((sub == null) ? 0 : sub.Length, (bkc == null) ? 0 : bkc.Length), (blc == null) ? 0 : blc.Length), (buc == null) ? 0 : buc.Length);
      if (sub != null && sub.Length != num_) throw new ArrayLengthException("putconboundlist", "sub,bkc,blc,buc");
      if (bkc != null && bkc.Length != num_) throw new ArrayLengthException("putconboundlist", "sub,bkc,blc,buc");
      if (blc != null && blc.Length != num_) throw new ArrayLengthException("putconboundlist", "sub,bkc,blc,buc");
      if (buc != null && buc.Length != num_) throw new ArrayLengthException("putconboundlist", "sub,bkc,blc,buc");
      if (sub == null) throw new ArrayLengthException("putconboundlist", "sub");
      if (bkc == null) throw new ArrayLengthException("putconboundlist", "bkc");
      if (blc == null) throw new ArrayLengthException("putconboundlist", "blc");
      if (buc == null) throw new ArrayLengthException("putconboundlist", "buc");
      handle_res(MSK_XX_putconboundlist(native_task, num_, sub, bkc, blc, buc));
    }
    /// <summary>
    /// The single key and bound pair is applied to every index in sub. The count is taken from sub
    /// itself, so only a null sub is rejected here.
    /// </summary>
    public void putconboundlistconst (int[] sub, boundkey bkc, double blc, double buc) {
      int num_ = (sub == null) ? 0 : sub.Length;
      if (sub != null && sub.Length != num_) throw new ArrayLengthException("putconboundlistconst", "sub");
      if (sub == null) throw new ArrayLengthException("putconboundlistconst", "sub");
      handle_res(MSK_XX_putconboundlistconst(native_task, num_, sub, bkc, blc, buc));
    }

    /// <summary>
    /// The slice covers first up to but not including last, so each array must hold last-first
    /// entries. For first=2 and last=5 that is 3 entries. If last is less than first, the width is
    /// negative and no non-null array can match.
    /// </summary>
    public void putconboundslice (int first, int last, boundkey[] bkc, double[] blc, double[] buc) {
      if (bkc == null) throw new ArrayLengthException("putconboundslice", "bkc");
      // A bkc of the wrong width throws without the console line that the blc and buc checks
      // print.
      if (bkc != null && bkc.Length != last-first) throw new ArrayLengthException("putconboundslice", "bkc");
      if (blc == null) throw new ArrayLengthException("putconboundslice", "blc");
      if (blc != null && blc.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",blc.Length,last-first); throw new ArrayLengthException("putconboundslice", "blc"); }
      if (buc == null) throw new ArrayLengthException("putconboundslice", "buc");
      if (buc != null && buc.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",buc.Length,last-first); throw new ArrayLengthException("putconboundslice", "buc"); }
      handle_res(MSK_XX_putconboundslice(native_task, first, last, bkc, blc, buc));
    }
    /// <summary>
    /// This is the constant-value slice form: one key and bound pair for the whole range, with no
    /// managed validation of first or last.
    /// </summary>
    public void putconboundsliceconst (int first, int last, boundkey bkc, double blc, double buc) {
      handle_res(MSK_XX_putconboundsliceconst(native_task, first, last, bkc, blc, buc));
    }
    /// <summary>
    /// The member count handed to the native call is simply the length of submem. A null submem is
    /// rejected, while an empty one gives a count of 0.
    /// </summary>
    public void putcone (int k, conetype ct, double conepar, int[] submem) {
      int nummem_ = (submem == null) ? 0 : submem.Length;
      if (submem != null && submem.Length != nummem_) throw new ArrayLengthException("putcone", "submem");
      if (submem == null) throw new ArrayLengthException("putcone", "submem");
      handle_res(MSK_XX_putcone(native_task, k, ct, conepar, nummem_, submem));
    }
    public void putconename (int j, string name) {
      byte[] name_utf8 = null; if (name != null) name_utf8=Utils.String_to_UTF8(name);
      handle_res(MSK_XX_putconename(native_task, j, name_utf8));
    }
    public void putconname (int i, string name) {
      byte[] name_utf8 = null; if (name != null) name_utf8=Utils.String_to_UTF8(name);
      handle_res(MSK_XX_putconname(native_task, i, name_utf8));
    }
    public void putconsolutioni (int i, soltype whichsol, stakey sk, double x, double sl, double su) {
      handle_res(MSK_XX_putconsolutioni(native_task, i, whichsol, sk, x, sl, su));
    }
    /// <summary>
    /// The objective slice follows the same last-first width rule as the other slice setters. For
    /// first=0 and last=4, slice must hold 4 values.
    /// </summary>
    public void putcslice (int first, int last, double[] slice) {
      if (slice == null) throw new ArrayLengthException("putcslice", "slice");
      if (slice != null && slice.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",slice.Length,last-first); throw new ArrayLengthException("putcslice", "slice"); }
      handle_res(MSK_XX_putcslice(native_task, first, last, slice));
    }

    /// <summary>
    /// Each list length is read from its own array and passed as a long count alongside it.
    /// domidxlist, afeidxlist and termsizelist are required.
    /// </summary>
    public void putdjc (long djcidx, long[] domidxlist, long[] afeidxlist, double[] b, long[] termsizelist) {
      long numdomidxlist_ = (domidxlist == null) ? 0 : domidxlist.Length;
      if (domidxlist != null && domidxlist.Length != numdomidxlist_) throw new ArrayLengthException("putdjc", "domidxlist");
      if (domidxlist == null) throw new ArrayLengthException("putdjc", "domidxlist");
      long numafeidxlist_ = (afeidxlist == null) ? 0 : afeidxlist.Length;
      if (afeidxlist != null && afeidxlist.Length != numafeidxlist_) throw new ArrayLengthException("putdjc", "afeidxlist");
      if (afeidxlist == null) throw new ArrayLengthException("putdjc", "afeidxlist");
      // b is optional. A null b skips the check and is passed through as null, but a non-null b
      // must have one value per entry of afeidxlist. For example, 4 entries in afeidxlist means b
      // needs length 4.
      if (b != null && b.Length != numafeidxlist_) { System.Console.WriteLine("length : {0} / {1}",b.Length,numafeidxlist_); throw new ArrayLengthException("putdjc", "b"); }
      long numtermsizelist_ = (termsizelist == null) ? 0 : termsizelist.Length;
      if (termsizelist != null && termsizelist.Length != numtermsizelist_) throw new ArrayLengthException("putdjc", "termsizelist");
      if (termsizelist == null) throw new ArrayLengthException("putdjc", "termsizelist");
      handle_res(MSK_XX_putdjc(native_task, djcidx, numdomidxlist_, domidxlist, numafeidxlist_, afeidxlist, b, numtermsizelist_, termsizelist));
    }
    public void putdjcname (long djcidx, string name) {
      byte[] name_utf8 = null; if (name != null) name_utf8=Utils.String_to_UTF8(name);
      handle_res(MSK_XX_putdjcname(native_task, djcidx, name_utf8));
    }
    /// <summary>
    /// Same list rules as putdjc. In addition, termsindjc needs one entry per index in the
    /// half-open range from idxfirst to idxlast.
    /// </summary>
    public void putdjcslice (long idxfirst, long idxlast, long[] domidxlist, long[] afeidxlist, double[] b, long[] termsizelist, long[] termsindjc) {
      long numdomidxlist_ = (domidxlist == null) ? 0 : domidxlist.Length;
      if (domidxlist != null && domidxlist.Length != numdomidxlist_) throw new ArrayLengthException("putdjcslice", "domidxlist");
      if (domidxlist == null) throw new ArrayLengthException("putdjcslice", "domidxlist");
      long numafeidxlist_ = (afeidxlist == null) ? 0 : afeidxlist.Length;
      if (afeidxlist != null && afeidxlist.Length != numafeidxlist_) throw new ArrayLengthException("putdjcslice", "afeidxlist");
      if (afeidxlist == null) throw new ArrayLengthException("putdjcslice", "afeidxlist");
      if (b != null && b.Length != numafeidxlist_) { System.Console.WriteLine("length : {0} / {1}",b.Length,numafeidxlist_); throw new ArrayLengthException("putdjcslice", "b"); }
      long numtermsizelist_ = (termsizelist == null) ? 0 : termsizelist.Length;
      if (termsizelist != null && termsizelist.Length != numtermsizelist_) throw new ArrayLengthException("putdjcslice", "termsizelist");
      if (termsizelist == null) throw new ArrayLengthException("putdjcslice", "termsizelist");
      if (termsindjc == null) throw new ArrayLengthException("putdjcslice", "termsindjc");
      // The width idxlast-idxfirst is computed in long arithmetic. For idxfirst=10 and idxlast=13,
      // termsindjc must have exactly 3 entries.
      if (termsindjc != null && termsindjc.Length != idxlast-idxfirst) { System.Console.WriteLine("length : {0} / {1}",termsindjc.Length,idxlast-idxfirst); throw new ArrayLengthException("putdjcslice", "termsindjc"); }
      handle_res(MSK_XX_putdjcslice(native_task, idxfirst, idxlast, numdomidxlist_, domidxlist, numafeidxlist_, afeidxlist, b, numtermsizelist_, termsizelist, termsindjc));
    }
    public void putdomainname (long domidx, string name) {
      byte[] name_utf8 = null; if (name != null) name_utf8=Utils.String_to_UTF8(name);
      handle_res(MSK_XX_putdomainname(native_task, domidx, name_utf8));
    }
    /// <summary>
    /// Typed parameter setters pass the enum key and the value unchanged. Whether the value is
    /// accepted is decided by the native result alone.
    /// </summary>
    public void putdouparam (dparam param, double parvalue) {
      handle_res(MSK_XX_putdouparam(native_task, param, parvalue));
    }
    public void putintparam (iparam param, int parvalue) {
      handle_res(MSK_XX_putintparam(native_task, param, parvalue));
    }
    /// <summary>
    /// This setter takes an iparam key like putintparam but carries a 64-bit value.
    /// </summary>
    public void putlintparam (iparam param, long parvalue) {
      handle_res(MSK_XX_putlintparam(native_task, param, parvalue));
    }
    /// <summary>
    /// The putmaxnum setters from here on forward a single capacity value with no managed check.
    /// putmaxnumcon and putmaxnumcon64, like putmaxnumvar and putmaxnumvar64, differ only in taking
    /// an int or a long.
    /// </summary>
    public void putmaxnumacc (long maxnumacc) {
      handle_res(MSK_XX_putmaxnumacc(native_task, maxnumacc));
    }
    public void putmaxnumafe (long maxnumafe) {
      handle_res(MSK_XX_putmaxnumafe(native_task, maxnumafe));
    }
    public void putmaxnumanz (long maxnumanz) {
      handle_res(MSK_XX_putmaxnumanz(native_task, maxnumanz));
    }
    public void putmaxnumbarvar (int maxnumbarvar) {
      handle_res(MSK_XX_putmaxnumbarvar(native_task, maxnumbarvar));
    }
    public void putmaxnumcon (int maxnumcon) {
      handle_res(MSK_XX_putmaxnumcon(native_task, maxnumcon));
    }
    public void putmaxnumcon64 (long maxnumcon) {
      handle_res(MSK_XX_putmaxnumcon64(native_task, maxnumcon));
    }
    public void putmaxnumcone (int maxnumcone) {
      handle_res(MSK_XX_putmaxnumcone(native_task, maxnumcone));
    }
    public void putmaxnumdjc (long maxnumdjc) {
      handle_res(MSK_XX_putmaxnumdjc(native_task, maxnumdjc));
    }
    public void putmaxnumdomain (long maxnumdomain) {
      handle_res(MSK_XX_putmaxnumdomain(native_task, maxnumdomain));
    }
    public void putmaxnumqnz (long maxnumqnz) {
      handle_res(MSK_XX_putmaxnumqnz(native_task, maxnumqnz));
    }
    public void putmaxnumvar (int maxnumvar) {
      handle_res(MSK_XX_putmaxnumvar(native_task, maxnumvar));
    }
    public void putmaxnumvar64 (long maxnumvar) {
      handle_res(MSK_XX_putmaxnumvar64(native_task, maxnumvar));
    }
    /// <summary>
    /// Unlike the name setters, a null paramname is rejected. It throws ArrayLengthException naming
    /// "paramname" before any conversion or native call.
    /// </summary>
    public void putnadouparam (string paramname, double parvalue) {
      byte[] paramname_utf8 = null; if (paramname == null) throw new ArrayLengthException("putnadouparam", "paramname"); if (paramname != null) paramname_utf8=Utils.String_to_UTF8(paramname);
      handle_res(MSK_XX_putnadouparam(native_task, paramname_utf8, parvalue));
    }
    public void putnaintparam (string paramname, int parvalue) {
      byte[] paramname_utf8 = null; if (paramname == null) throw new ArrayLengthException("putnaintparam", "paramname"); if (paramname != null) paramname_utf8=Utils.String_to_UTF8(paramname);
      handle_res(MSK_XX_putnaintparam(native_task, paramname_utf8, parvalue));
    }
    /// <summary>
    /// Both the parameter name and its string value are required. Each one is checked for null and
    /// converted to UTF-8 separately, name first.
    /// </summary>
    public void putnastrparam (string paramname, string parvalue) {
      byte[] paramname_utf8 = null; if (paramname == null) throw new ArrayLengthException("putnastrparam", "paramname"); if (paramname != null) paramname_utf8=Utils.String_to_UTF8(paramname);
      byte[] parvalue_utf8 = null; if (parvalue == null) throw new ArrayLengthException("putnastrparam", "parvalue"); if (parvalue != null) parvalue_utf8=Utils.String_to_UTF8(parvalue);
      handle_res(MSK_XX_putnastrparam(native_task, paramname_utf8, parvalue_utf8));
    }
    /// <summary>
    /// The objective name is required here, whereas putbarvarname and putconname accept null.
    /// </summary>
    public void putobjname (string objname) {
      byte[] objname_utf8 = null; if (objname == null) throw new ArrayLengthException("putobjname", "objname"); if (objname != null) objname_utf8=Utils.String_to_UTF8(objname);
      handle_res(MSK_XX_putobjname(native_task, objname_utf8));
    }
    public void putobjsense (objsense sense) {
      handle_res(MSK_XX_putobjsense(native_task, sense));
    }
    /// <summary>
    /// A null host is passed through as a null byte array rather than rejected.
    /// </summary>
    public void putoptserverhost (string host) {
      byte[] host_utf8 = null; if (host != null) host_utf8=Utils.String_to_UTF8(host);
      handle_res(MSK_XX_putoptserverhost(native_task, host_utf8));
    }
    /// <summary>
    /// Both strings are required. A null parname is reported before parvalue is looked at.
    /// </summary>
    public void putparam (string parname, string parvalue) {
      byte[] parname_utf8 = null; if (parname == null) throw new ArrayLengthException("putparam", "parname"); if (parname != null) parname_utf8=Utils.String_to_UTF8(parname);
      byte[] parvalue_utf8 = null; if (parvalue == null) throw new ArrayLengthException("putparam", "parvalue"); if (parvalue != null) parvalue_utf8=Utils.String_to_UTF8(parvalue);
      handle_res(MSK_XX_putparam(native_task, parname_utf8, parvalue_utf8));
    }

    /// <summary>
    /// Unlike putqconk below, the constraint index comes per entry from qcsubk rather than as one
    /// argument. This lets a single call cover entries of several constraints.
    /// </summary>
    public void putqcon (int[] qcsubk, int[] qcsubi, int[] qcsubj, double[] qcval) {
      // The four arrays are parallel quadruplets; their shared length is the number of entries.
      int numqcsubi_ = System.Math.Max (System.Math.Max (System.Math.Max ((qcsubk == null) ? 0 : qcsubk.Length, (qcsubi == null) ? 0 : qcsubi.Length), (qcsubj == null) ? 0 : qcsubj.Length), (qcval == null) ? 0 : qcval.Length);
      if (qcsubk != null && qcsubk.Length != numqcsubi_) throw new ArrayLengthException("putqcon", "qcsubk,qcsubi,qcsubj,qcval");
      if (qcsubi != null && qcsubi.Length != numqcsubi_) throw new ArrayLengthException("putqcon", "qcsubi,qcsubj,qcval");
      if (qcsubj != null && qcsubj.Length != numqcsubi_) throw new ArrayLengthException("putqcon", "qcsubi,qcsubj,qcval");
      if (qcval != null && qcval.Length != numqcsubi_) throw new ArrayLengthException("putqcon", "qcsubi,qcsubj,qcval");
      // Null checks come last. With qcsubk null and the other three of length 5, numqcsubi_ is 5
      // and the length checks pass, so the error names qcsubk.
      if (qcsubk == null) throw new ArrayLengthException("putqcon", "qcsubk");
      if (qcsubi == null) throw new ArrayLengthException("putqcon", "qcsubi");
      if (qcsubj == null) throw new ArrayLengthException("putqcon", "qcsubj");
      if (qcval == null) throw new ArrayLengthException("putqcon", "qcval");
      handle_res(MSK_XX_putqcon(native_task, numqcsubi_, qcsubk, qcsubi, qcsubj, qcval));
    }
    /// <summary>
    /// All entries in this call belong to constraint k. qcsubi, qcsubj and qcval are parallel
    /// triplets, and their common length is the entry count.
    /// </summary>
    public void putqconk (int k, int[] qcsubi, int[] qcsubj, double[] qcval) {
      int numqcsubi_ = System.Math.Max (System.Math.Max ((qcsubi == null) ? 0 : qcsubi.Length, (qcsubj == null) ? 0 : qcsubj.Length), (qcval == null) ? 0 : qcval.Length);
      if (qcsubi != null && qcsubi.Length != numqcsubi_) throw new ArrayLengthException("putqconk", "qcsubi,qcsubj,qcval");
      if (qcsubj != null && qcsubj.Length != numqcsubi_) throw new ArrayLengthException("putqconk", "qcsubi,qcsubj,qcval");
      if (qcval != null && qcval.Length != numqcsubi_) throw new ArrayLengthException("putqconk", "qcsubi,qcsubj,qcval");
      if (qcsubi == null) throw new ArrayLengthException("putqconk", "qcsubi");
      if (qcsubj == null) throw new ArrayLengthException("putqconk", "qcsubj");
      if (qcval == null) throw new ArrayLengthException("putqconk", "qcval");
      handle_res(MSK_XX_putqconk(native_task, k, numqcsubi_, qcsubi, qcsubj, qcval));
    }
    /// <summary>
    /// Objective entries are given as row/column/value triplets in three parallel arrays, and all
    /// three are required.
    /// </summary>
    public void putqobj (int[] qosubi, int[] qosubj, double[] qoval) {
      int numqosubi_ = System.Math.Max (System.Math.Max ((qosubi == null) ? 0 : qosubi.Length, (qosubj == null) ? 0 : qosubj.Length), (qoval == null) ? 0 : qoval.Length);
      if (qosubi != null && qosubi.Length != numqosubi_) throw new ArrayLengthException("putqobj", "qosubi,qosubj,qoval");
      if (qosubj != null && qosubj.Length != numqosubi_) throw new ArrayLengthException("putqobj", "qosubi,qosubj,qoval");
      if (qoval != null && qoval.Length != numqosubi_) throw new ArrayLengthException("putqobj", "qosubi,qosubj,qoval");
      if (qosubi == null) throw new ArrayLengthException("putqobj", "qosubi");
      if (qosubj == null) throw new ArrayLengthException("putqobj", "qosubj");
      if (qoval == null) throw new ArrayLengthException("putqobj", "qoval");
      handle_res(MSK_XX_putqobj(native_task, numqosubi_, qosubi, qosubj, qoval));
    }
    /// <summary>
    /// Single-entry form of putqobj. It takes no arrays, so nothing is checked before the native
    /// call.
    /// </summary>
    public void putqobjij (int i, int j, double qoij) {
      handle_res(MSK_XX_putqobjij(native_task, i, j, qoij));
    }
    /// <summary>
    /// The expected length is the current number of constraints reported by the native task. For
    /// example, with 5 constraints skc must hold exactly 5 status keys.
    /// </summary>
    public void putskc (soltype whichsol, stakey[] skc) {
      int num_;
      handle_res(MSK_XX_getnumcon(native_task, out num_));
      if (skc == null) throw new ArrayLengthException("putskc", "skc");
      if (skc != null && skc.Length != num_) throw new ArrayLengthException("putskc", "skc");
      handle_res(MSK_XX_putskc(native_task, whichsol, skc));
    }
    /// <summary>
    /// Slice form: skc must have last-first keys, and the range itself is not checked here.
    /// </summary>
    public void putskcslice (soltype whichsol, int first, int last, stakey[] skc) {
      if (skc == null) throw new ArrayLengthException("putskcslice", "skc");
      if (skc != null && skc.Length != last-first) throw new ArrayLengthException("putskcslice", "skc");
      handle_res(MSK_XX_putskcslice(native_task, whichsol, first, last, skc));
    }
    /// <summary>
    /// Sized by the native variable count rather than the constraint count as in putskc.
    /// </summary>
    public void putskx (soltype whichsol, stakey[] skx) {
      int num_;
      handle_res(MSK_XX_getnumvar(native_task, out num_));
      if (skx == null) throw new ArrayLengthException("putskx", "skx");
      if (skx != null && skx.Length != num_) throw new ArrayLengthException("putskx", "skx");
      handle_res(MSK_XX_putskx(native_task, whichsol, skx));
    }
    public void putskxslice (soltype whichsol, int first, int last, stakey[] skx) {
      if (skx == null) throw new ArrayLengthException("putskxslice", "skx");
      if (skx != null && skx.Length != last-first) throw new ArrayLengthException("putskxslice", "skx");
      handle_res(MSK_XX_putskxslice(native_task, whichsol, first, last, skx));
    }
    /// <summary>
    /// slc must have one value per constraint, using the count fetched from the native task just
    /// before.
    /// </summary>
    public void putslc (soltype whichsol, double[] slc) {
      int num_;
      handle_res(MSK_XX_getnumcon(native_task, out num_));
      if (slc == null) throw new ArrayLengthException("putslc", "slc");
      if (slc != null && slc.Length != num_) { System.Console.WriteLine("length : {0} / {1}",slc.Length,num_); throw new ArrayLengthException("putslc", "slc"); }
      handle_res(MSK_XX_putslc(native_task, whichsol, slc));
    }
    public void putslcslice (soltype whichsol, int first, int last, double[] slc) {
      if (slc == null) throw new ArrayLengthException("putslcslice", "slc");
      if (slc != null && slc.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",slc.Length,last-first); throw new ArrayLengthException("putslcslice", "slc"); }
      handle_res(MSK_XX_putslcslice(native_task, whichsol, first, last, slc));
    }
    /// <summary>
    /// slx must have one value per variable. A mismatch prints both lengths to the console before
    /// throwing.
    /// </summary>
    public void putslx (soltype whichsol, double[] slx) {
      int num_;
      handle_res(MSK_XX_getnumvar(native_task, out num_));
      if (slx == null) throw new ArrayLengthException("putslx", "slx");
      if (slx != null && slx.Length != num_) { System.Console.WriteLine("length : {0} / {1}",slx.Length,num_); throw new ArrayLengthException("putslx", "slx"); }
      handle_res(MSK_XX_putslx(native_task, whichsol, slx));
    }
    public void putslxslice (soltype whichsol, int first, int last, double[] slx) {
      if (slx == null) throw new ArrayLengthException("putslxslice", "slx");
      if (slx != null && slx.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",slx.Length,last-first); throw new ArrayLengthException("putslxslice", "slx"); }
      handle_res(MSK_XX_putslxslice(native_task, whichsol, first, last, slx));
    }
    /// <summary>
    /// Sized by the native variable count. The array parameter here is named sux and goes to the
    /// native call as given.
    /// </summary>
    public void putsnx (soltype whichsol, double[] sux) {
      int num_;
      handle_res(MSK_XX_getnumvar(native_task, out num_));
      if (sux == null) throw new ArrayLengthException("putsnx", "sux");
      if (sux != null && sux.Length != num_) { System.Console.WriteLine("length : {0} / {1}",sux.Length,num_); throw new ArrayLengthException("putsnx", "sux"); }
      handle_res(MSK_XX_putsnx(native_task, whichsol, sux));
    }
    /// <summary>
    /// Slice of last-first values. For first=1 and last=3, snx needs 2 entries.
    /// </summary>
    public void putsnxslice (soltype whichsol, int first, int last, double[] snx) {
      if (snx == null) throw new ArrayLengthException("putsnxslice", "snx");
      if (snx != null && snx.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",snx.Length,last-first); throw new ArrayLengthException("putsnxslice", "snx"); }
      handle_res(MSK_XX_putsnxslice(native_task, whichsol, first, last, snx));
    }
    /// <summary>
    /// No managed null or length checks are done here. Every array goes to the native call as
    /// given, and its result code goes to handle_res.
    /// </summary>
    public void putsolution (soltype whichsol, stakey[] skc, stakey[] skx, stakey[] skn, double[] xc, double[] xx, double[] y, double[] slc, double[] suc, double[] slx, double[] sux, double[] snx) {
      handle_res(MSK_XX_putsolution(native_task, whichsol, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx));
    }
    /// <summary>
    /// Same as putsolution with one more array, doty, appended as the last argument and likewise
    /// unchecked.
    /// </summary>
    public void putsolutionnew (soltype whichsol, stakey[] skc, stakey[] skx, stakey[] skn, double[] xc, double[] xx, double[] y, double[] slc, double[] suc, double[] slx, double[] sux, double[] snx, double[] doty) {
      handle_res(MSK_XX_putsolutionnew(native_task, whichsol, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx, doty));
    }
    /// <summary>
    /// Sets a single entry i of y for the chosen solution, with no managed validation.
    /// </summary>
    public void putsolutionyi (int i, soltype whichsol, double y) {
      handle_res(MSK_XX_putsolutionyi(native_task, i, whichsol, y));
    }
    /// <summary>
    /// The string value is required, and a null parvalue throws before conversion.
    /// </summary>
    public void putstrparam (sparam param, string parvalue) {
      byte[] parvalue_utf8 = null; if (parvalue == null) throw new ArrayLengthException("putstrparam", "parvalue"); if (parvalue != null) parvalue_utf8=Utils.String_to_UTF8(parvalue);
      handle_res(MSK_XX_putstrparam(native_task, param, parvalue_utf8));
    }

    /// <summary>
    /// suc must have one value per constraint, with the count read from the native task first.
    /// </summary>
    public void putsuc (soltype whichsol, double[] suc) {
      int num_;
      handle_res(MSK_XX_getnumcon(native_task, out num_));
      if (suc == null) throw new ArrayLengthException("putsuc", "suc");
      if (suc != null && suc.Length != num_) { System.Console.WriteLine("length : {0} / {1}",suc.Length,num_); throw new ArrayLengthException("putsuc", "suc"); }
      handle_res(MSK_XX_putsuc(native_task, whichsol, suc));
    }
    /// <summary>
    /// The width rule is last-first again. An empty range with first equal to last requires an
    /// empty, non-null suc.
    /// </summary>
    public void putsucslice (soltype whichsol, int first, int last, double[] suc) {
      if (suc == null) throw new ArrayLengthException("putsucslice", "suc");
      if (suc != null && suc.Length != last-first) { System.Console.WriteLine("length : {0} / {1}",suc.Length,last-first); throw new ArrayLengthException("putsucslice", "suc"); }
      handle_res(MSK_XX_putsucslice(native_task, whichsol, first, last, suc));
    }
    /// <summary>
    /// sux is sized by the native variable count, and its length is checked only after that count
    /// query has gone through handle_res.
    /// </summary>
    public void putsux (soltype whichsol, double[] sux) {
      int num_;
      handle_res(MSK_XX_getnumvar(native_task, out num_));
      if (sux == null) throw new ArrayLengthException("putsux", "sux");
      if (sux != null && sux.Length != num_) { System.Console.WriteLine("length : {0} / {1}",sux.Length,num_); throw new ArrayLengthException("putsux", "sux"); }
      handle_res(MSK_XX_putsux(native_task, whichsol, sux));
    }


  }
}
