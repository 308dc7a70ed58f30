/*
 * Holds the native task handle and the per-task callback state, and declares the P/Invoke entry
 * points that the Task pieces call. The wrappers here and in TaskData.cs pass native_task as the
 * first argument and hand the returned rescode to handle_res. Managed arrays cross the boundary as
 * bare pointers with no length, enums as their underlying int, and out parameters as addresses the
 * native writes to. Every count argument must therefore agree with the arrays beside it. Delegates
 * and GCHandles kept in fields stay reachable as long as the Task does, which callbacks from
 * native code need.
 */
namespace evnerel
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// The private state, delegate types and native declarations of the partial class Task.
  /// </summary>
  public partial class Task
  {
    /// <summary>
    /// DllImport resolves this name at the first call of any native below. When probing, the
    /// runtime also tries the platform's usual prefix and file extension. If no library of this
    /// name can be loaded, that call throws DllNotFoundException.
    /// </summary>
    private const string lib = "mosekxx12_0";

    /// <summary>
    /// The handle that every instance native here takes first. It is IntPtr.Zero until assigned.
    /// maketask and clonetask are the natives declared here that return such a handle through an
    /// out parameter.
    /// </summary>
    private System.IntPtr native_task;

    // Lengths of the info arrays the native callback passes; the stand-in passes as many.
    private const int num_dinfitem = 136;
    private const int num_iinfitem = 169;
    private const int num_liinfitem = 28;
    /// <summary>
    /// Managed arrays with the same element types as the double*, int* and long* pointers that
    /// CallbackType receives.
    /// </summary>
    private double[] dinf_data;
    private int[] iinf_data;
    private long[] liinf_data;

    /// <summary>
    /// Held in fields, so a registered object stays reachable for as long as this Task does.
    /// </summary>
    private Progress pgsCB;
    private DataCallback dataCB;
    private ItgSolutionCallback itgsolCB;
    private int numcbs;

    /// <summary>
    /// strmCB and strmHandle hold one slot per index, and the three handles below are single. A
    /// GCHandle keeps its target reachable from allocation until Free is called on it, independent
    /// of any other reference.
    /// </summary>
    private Stream[] strmCB;
    private GCHandle[] strmHandle;
    private GCHandle strmFuncHandle, callbackFuncHandle, callbackHandle;

    /// <summary>
    /// A delegate handed to native code becomes a bare function pointer, and the garbage collector
    /// cannot see it there. Keeping the delegate in a field stops it from being reclaimed while the
    /// native can still call through that pointer.
    /// </summary>
    private ResponseCallbackType responseFunc;
    private GCHandle exceptioncb_fun_handle, task_handle;
    private Response response_obj;

    /// <summary>
    /// The message arrives as a byte pointer with no length beside it, so the receiver reads the
    /// text directly from native memory; the pointer type is why the delegate needs the unsafe
    /// modifier.
    /// </summary>
    private unsafe delegate void StreamCBType(System.IntPtr handle, byte* msg);
    /// <summary>
    /// caller is typed as callbackcode, so the native's stage number arrives already converted to
    /// that enum. The three info pointers refer to native memory, and the int returned goes back to
    /// the native.
    /// </summary>
    private unsafe delegate int CallbackType(System.IntPtr task, System.IntPtr handle, callbackcode caller, double* dinf, int* iinf, long* liinf);
    /// <summary>
    /// Receives a result code with its message and returns a rescode, so the handler's answer goes
    /// back to the native as a code.
    /// </summary>
    private unsafe delegate rescode ResponseCallbackType(System.IntPtr handle, rescode r, byte* msg);
    /// <summary>
    /// Unlike the stream message, this buffer comes with an explicit size. The size is a UIntPtr,
    /// which is pointer-sized like the native size_t, and the delegate returns a value of the same
    /// width.
    /// </summary>
    private unsafe delegate System.UIntPtr WriteDataCBType(System.IntPtr handle, byte* buf, System.UIntPtr size);

    /// <summary>
    /// This overload hands numvar back through out, and the next returns it; both wrap the same
    /// native.
    /// </summary>
    public void getnumvar(out int numvar)
    {
      handle_res(MSK_XX_getnumvar(native_task, out numvar));
    }

    public int getnumvar()
    {
      // numvar is written by the native and returned only after handle_res has been given the
      // result code.
      int numvar;
      handle_res(MSK_XX_getnumvar(native_task, out numvar));
      return numvar;
    }

    /* Appends num variables, each fixed at zero. */
    public void appendvars(int num)
    {
      // num goes to the native as given. No check is made on the managed side, so the native alone
      // judges a negative or oversized count.
      handle_res(MSK_XX_appendvars(native_task, num));
    }

    /* Puts a single coefficient in A. */
    public void putaij(int i, int j, double aij)
    {
      // Program.cs puts (0,0)=1, (0,1)=2, (1,1)=1 and (1,2)=3 after appending two constraints and
      // three variables. With xx = {3, 1, 1}, the rows give 1·3 + 2·1 = 5 and 1·1 + 3·1 = 4, which
      // is the xc = {5, 4} it later passes to putsolution.
      handle_res(MSK_XX_putaij(native_task, i, j, aij));
    }

    /* Puts the tolerance at or below which a coefficient of A put afterwards is treated as zero. */
    public void putatruncatetol(double tolzero)
    {
      // tolzero goes by value. The reading native, getatruncatetol, writes into a double[] and not
      // into an out double, so the array passed to it needs at least one element.
      handle_res(MSK_XX_putatruncatetol(native_task, tolzero));
    }

    // The natives the class calls; each C signature is the one the call sites imply.

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendvars(
      System.IntPtr task,
      int           num);

    /// <summary>
    /// The indices are plain ints passed by value; nothing on the managed side checks them against
    /// the appended counts.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putaij(
      System.IntPtr task,
      int           i,
      int           j,
      double        aij);

    /// <summary>
    /// The only setter here for the truncation tolerance; it takes a single double.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putatruncatetol(
      System.IntPtr task,
      double        tolzero);

    /// <summary>
    /// Takes the stream to write to and the nametype kind to analyse, both as ints.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_analyzenames(
      System.IntPtr task,
      streamtype    whichstream,
      nametype      nametype);

    /// <summary>
    /// Program.cs calls this with streamtype.log after linking a StreamPrinter to that stream, so
    /// the analysis text reaches the printer through the stream callback.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_analyzeproblem(
      System.IntPtr task,
      streamtype    whichstream);

    /// <summary>
    /// Takes a soltype as well as the stream, so one stored solution is chosen for analysis.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_analyzesolution(
      System.IntPtr task,
      streamtype    whichstream,
      soltype       whichsol);

    /// <summary>
    /// afeidxlist crosses as a pointer, so numafeidx alone tells the native how many entries to
    /// read.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendacc(
      System.IntPtr task,
      long          domidx,
      long          numafeidx,
      long[]        afeidxlist,
      double[]      b);

    /// <summary>
    /// Two separate counts: numaccs for domidxs and numafeidx for afeidxlist. Each must be no
    /// larger than its own array.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendaccs(
      System.IntPtr task,
      long          numaccs,
      long[]        domidxs,
      long          numafeidx,
      long[]        afeidxlist,
      double[]      b);

    /// <summary>
    /// Takes a single long afeidxfirst where appendacc takes a list, so no index array crosses the
    /// boundary.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendaccseq(
      System.IntPtr task,
      long          domidx,
      long          numafeidx,
      long          afeidxfirst,
      double[]      b);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendaccsseq(
      System.IntPtr task,
      long          numaccs,
      long[]        domidxs,
      long          numafeidx,
      long          afeidxfirst,
      double[]      b);

    /// <summary>
    /// The count is a long here, unlike the int counts of appendvars and appendcons.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendafes(
      System.IntPtr task,
      long          num);

    /// <summary>
    /// dim crosses as a pointer, so it must hold at least num entries.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendbarvars(
      System.IntPtr task,
      int           num,
      int[]         dim);

    /// <summary>
    /// conepar is passed for every cone type, and submem must hold at least nummem indices.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendcone(
      System.IntPtr task,
      conetype      ct,
      double        conepar,
      int           nummem,
      int[]         submem);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendconeseq(
      System.IntPtr task,
      conetype      ct,
      double        conepar,
      int           nummem,
      int           j);

    /// <summary>
    /// ct, conepar and nummem are parallel arrays, each read for num entries. ct travels as an int
    /// array because conetype's underlying type is int.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendconesseq(
      System.IntPtr task,
      int           num,
      conetype[]    ct,
      double[]      conepar,
      int[]         nummem,
      int           j);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendcons(
      System.IntPtr task,
      int           num);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appenddjcs(
      System.IntPtr task,
      long          num);

    /// <summary>
    /// Takes no size and returns the new domain's index through out long. The other single-domain
    /// append natives below follow the same out pattern and add n as the size.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appenddualexpconedomain(
      System.IntPtr task,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appenddualgeomeanconedomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    /// <summary>
    /// n and nleft are separate long counts, and alpha is a double array read by the native.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appenddualpowerconedomain(
      System.IntPtr task,
      long          n,
      long          nleft,
      double[]      alpha,
      out long      domidx);

    /// <summary>
    /// The seq form writes one index per domain into domidxlist instead of using an out parameter.
    /// The caller must supply domidxlist with room for num entries, alongside the n and nleft
    /// arrays.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appenddualpowerconedomainseq(
      System.IntPtr task,
      long          num,
      long[]        n,
      long[]        nleft,
      double[]      alpha,
      long[]        domidxlist);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendprimalexpconedomain(
      System.IntPtr task,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendprimalgeomeanconedomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendprimalpowerconedomain(
      System.IntPtr task,
      long          n,
      long          nleft,
      double[]      alpha,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendprimalpowerconedomainseq(
      System.IntPtr task,
      long          num,
      long[]        n,
      long[]        nleft,
      double[]      alpha,
      long[]        domidxlist);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendquadraticconedomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendrdomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendrminusdomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendrplusdomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendrquadraticconedomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendrzerodomain(
      System.IntPtr task,
      long          n,
      out long      domidx);

    /// <summary>
    /// subi, subj and valij are read for nz entries, and the new matrix index comes back through
    /// out idx. The list form below writes its indices into a long[] instead.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_appendsparsesymmat(
      System.IntPtr task,
      int           dim,
      long          nz,
      int[]         subi,
      int[]         subj,
      double[]      valij,
      out long      idx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_appendsparsesymmatlist(
      System.IntPtr task,
      int           num,
      int[]         dims,
      long[]        nz,
      int[]         subi,
      int[]         subj,
      double[]      valij,
      long[]        idx);

    /// <summary>
    /// out System.IntPtr passes the address of a slot that the native fills with the new handle.
    /// The source handle goes by value, so the field it came from is not changed by this call.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_clonetask(
      System.IntPtr     task,
      out System.IntPtr clonedtask);

    /// <summary>
    /// The only native here that takes the task by ref, so the native can overwrite the caller's
    /// IntPtr. Passing the native_task field itself lets that write land in the field.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_deletetask(
      ref System.IntPtr task);

    /// <summary>
    /// doty crosses as a pointer with no count. getaccn, declared below, reports an n for one
    /// accidx through out long.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccdoty(
      System.IntPtr task,
      soltype       whichsol,
      long          accidx,
      double[]      doty);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccdotys(
      System.IntPtr task,
      soltype       whichsol,
      double[]      doty);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccfnumnz(
      System.IntPtr task,
      out long      accfnnz);

    /// <summary>
    /// Three arrays and no count, so nothing in this call limits how many entries the native
    /// writes. getaccfnumnz, just above, is the count query declared beside it.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccftrip(
      System.IntPtr task,
      long[]        frow,
      int[]         fcol,
      double[]      fval);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccgvector(
      System.IntPtr task,
      double[]      g);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccn(
      System.IntPtr task,
      long          accidx,
      out long      n);

    /// <summary>
    /// sizename tells the native how large name is, because a byte[] arrives as a bare pointer.
    /// getaccnamelen, below, reports a length through out int.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccname(
      System.IntPtr task,
      long          accidx,
      int           sizename,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccnamelen(
      System.IntPtr task,
      long          accidx,
      out int       len);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccntot(
      System.IntPtr task,
      out long      n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getaccs(
      System.IntPtr task,
      long[]        domidxlist,
      long[]        afeidxlist,
      double[]      b);

    /// <summary>
    /// nzj comes back through out, while subj and valj are filled in place, so both arrays need
    /// their room before the call. getacolnumnz, below, returns the same kind of count on its own.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getacol(
      System.IntPtr task,
      int           j,
      out int       nzj,
      int[]         subj,
      double[]      valj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getacolnumnz(
      System.IntPtr task,
      int           j,
      out int       nzj);

    /// <summary>
    /// The 64 forms use long counts and long ptrb and ptre arrays; maxnumnz tells the native how
    /// much room sub and val have.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getacolslice64(
      System.IntPtr task,
      int           first,
      int           last,
      long          maxnumnz,
      long[]        ptrb,
      long[]        ptre,
      int[]         sub,
      double[]      val);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getacolslicenumnz64(
      System.IntPtr task,
      int           first,
      int           last,
      out long      numnz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getacolslicetrip(
      System.IntPtr task,
      int           first,
      int           last,
      long          maxnumnz,
      int[]         subi,
      int[]         subj,
      double[]      val);

    /// <summary>
    /// maxnumtrip tells the native how much room the five arrays have, and the count comes back
    /// through out numtrip.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getafebarfblocktriplet(
      System.IntPtr task,
      long          maxnumtrip,
      out long      numtrip,
      long[]        afeidx,
      int[]         barvaridx,
      int[]         subk,
      int[]         subl,
      double[]      valkl);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafebarfnumblocktriplets(
      System.IntPtr task,
      out long      numtrip);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafebarfnumrowentries(
      System.IntPtr task,
      long          afeidx,
      out int       numentr);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafebarfrow(
      System.IntPtr task,
      long          afeidx,
      int[]         barvaridx,
      long[]        ptrterm,
      long[]        numterm,
      long[]        termidx,
      double[]      termweight);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafebarfrowinfo(
      System.IntPtr task,
      long          afeidx,
      out int       numentr,
      out long      numterm);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafefnumnz(
      System.IntPtr task,
      out long      numnz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafefrow(
      System.IntPtr task,
      long          afeidx,
      out int       numnz,
      int[]         varidx,
      double[]      val);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafefrownumnz(
      System.IntPtr task,
      long          afeidx,
      out int       numnz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafeftrip(
      System.IntPtr task,
      long[]        afeidx,
      int[]         varidx,
      double[]      val);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafeg(
      System.IntPtr task,
      long          afeidx,
      out double    g);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getafegslice(
      System.IntPtr task,
      long          first,
      long          last,
      double[]      g);

    /// <summary>
    /// The read counterpart of putaij's signature, with the same int indices; the value comes back
    /// through out double.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getaij(
      System.IntPtr task,
      int           i,
      int           j,
      out double    aij);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getapiecenumnz(
      System.IntPtr task,
      int           firsti,
      int           lasti,
      int           firstj,
      int           lastj,
      out int       numnz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getarow(
      System.IntPtr task,
      int           i,
      out int       nzi,
      int[]         subi,
      double[]      vali);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getarownumnz(
      System.IntPtr task,
      int           i,
      out int       nzi);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getarowslice64(
      System.IntPtr task,
      int           first,
      int           last,
      long          maxnumnz,
      long[]        ptrb,
      long[]        ptre,
      int[]         sub,
      double[]      val);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getarowslicenumnz64(
      System.IntPtr task,
      int           first,
      int           last,
      out long      numnz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getarowslicetrip(
      System.IntPtr task,
      int           first,
      int           last,
      long          maxnumnz,
      int[]         subi,
      int[]         subj,
      double[]      val);

    /// <summary>
    /// The triplet arrays subi, subj and val share the single bound maxnumnz.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getatrip(
      System.IntPtr task,
      long          maxnumnz,
      int[]         subi,
      int[]         subj,
      double[]      val);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getatruncatetol(
      System.IntPtr task,
      double[]      tolzero);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarablocktriplet(
      System.IntPtr task,
      long          maxnum,
      out long      num,
      int[]         subi,
      int[]         subj,
      int[]         subk,
      int[]         subl,
      double[]      valijkl);

    /// <summary>
    /// Mixes out values, i, j and num, with two arrays, sub and weights, whose room is given by
    /// maxnum.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getbaraidx(
      System.IntPtr task,
      long          idx,
      long          maxnum,
      out int       i,
      out int       j,
      out long      num,
      long[]        sub,
      double[]      weights);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbaraidxij(
      System.IntPtr task,
      long          idx,
      out int       i,
      out int       j);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbaraidxinfo(
      System.IntPtr task,
      long          idx,
      out long      num);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarasparsity(
      System.IntPtr task,
      long          maxnumnz,
      out long      numnz,
      long[]        idxij);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarcblocktriplet(
      System.IntPtr task,
      long          maxnum,
      out long      num,
      int[]         subj,
      int[]         subk,
      int[]         subl,
      double[]      valjkl);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarcidx(
      System.IntPtr task,
      long          idx,
      long          maxnum,
      out int       j,
      out long      num,
      long[]        sub,
      double[]      weights);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarcidxinfo(
      System.IntPtr task,
      long          idx,
      out long      num);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarcidxj(
      System.IntPtr task,
      long          idx,
      out int       j);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarcsparsity(
      System.IntPtr task,
      long          maxnumnz,
      out long      numnz,
      long[]        idxj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarsj(
      System.IntPtr task,
      soltype       whichsol,
      int           j,
      double[]      barsj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarsslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      long          slicesize,
      double[]      barsslice);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarvarname(
      System.IntPtr task,
      int           i,
      int           sizename,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarvarnameindex(
      System.IntPtr task,
      byte[]        somename,
      out int       asgn,
      out int       index);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarvarnamelen(
      System.IntPtr task,
      int           i,
      out int       len);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarxj(
      System.IntPtr task,
      soltype       whichsol,
      int           j,
      double[]      barxj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getbarxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      long          slicesize,
      double[]      barxslice);

    /// <summary>
    /// No count travels with c, so the caller alone is responsible for its length.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getc(
      System.IntPtr task,
      double[]      c);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getcfix(
      System.IntPtr task,
      out double    cfix);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getcj(
      System.IntPtr task,
      int           j,
      out double    cj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getclist(
      System.IntPtr task,
      int           num,
      int[]         subj,
      double[]      c);

    /// <summary>
    /// The key comes back through an out boundkey, written by the native as an int. A value beyond
    /// ra converts to a boundkey that has no name.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getconbound(
      System.IntPtr task,
      int           i,
      out boundkey  bk,
      out double    bl,
      out double    bu);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconboundslice(
      System.IntPtr task,
      int           first,
      int           last,
      boundkey[]    bk,
      double[]      bl,
      double[]      bu);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getcone(
      System.IntPtr task,
      int           k,
      out conetype  ct,
      out double    conepar,
      out int       nummem,
      int[]         submem);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconeinfo(
      System.IntPtr task,
      int           k,
      out conetype  ct,
      out double    conepar,
      out int       nummem);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconename(
      System.IntPtr task,
      int           i,
      int           sizename,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconenameindex(
      System.IntPtr task,
      byte[]        somename,
      out int       asgn,
      out int       index);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconenamelen(
      System.IntPtr task,
      int           i,
      out int       len);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconname(
      System.IntPtr task,
      int           i,
      int           sizename,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconnameindex(
      System.IntPtr task,
      byte[]        somename,
      out int       asgn,
      out int       index);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getconnamelen(
      System.IntPtr task,
      int           i,
      out int       len);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getdomainn(
      System.IntPtr task,
      long          domidx,
      out long      n);

    /// <summary>
    /// The sizes are ulong. sizelastmsg gives the room in lastmsg, and lastmsglen is a length the
    /// native writes back.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getlasterror64(
      System.IntPtr task,
      out rescode   lastrescode,
      ulong         sizelastmsg,
      out ulong     lastmsglen,
      byte[]        lastmsg);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getlenbarvarj(
      System.IntPtr task,
      int           j,
      out long      lenbarvarj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumacc(
      System.IntPtr task,
      out long      numacc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumanz64(
      System.IntPtr task,
      out long      numanz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumbarablocktriplets(
      System.IntPtr task,
      out long      num);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumbaranz(
      System.IntPtr task,
      out long      nz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumbarcblocktriplets(
      System.IntPtr task,
      out long      num);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumbarcnz(
      System.IntPtr task,
      out long      nz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumcon(
      System.IntPtr task,
      out int       numcon);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumcone(
      System.IntPtr task,
      out int       numcone);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumqconknz64(
      System.IntPtr task,
      int           k,
      out long      numqcnz);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumqobjnz64(
      System.IntPtr task,
      out long      numqonz);

    /// <summary>
    /// The native that both getnumvar overloads call.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getnumvar(
      System.IntPtr task,
      out int       numvar);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getobjnamelen(
      System.IntPtr task,
      out int       len);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getobjsense(
      System.IntPtr task,
      out objsense  sense);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpowerdomainalpha(
      System.IntPtr task,
      long          domidx,
      double[]      alpha);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpowerdomaininfo(
      System.IntPtr task,
      long          domidx,
      out long      n,
      out long      nleft);

    /// <summary>
    /// Program.cs reads the basic solution's objective through this after calling putsolution.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getprimalobj(
      System.IntPtr task,
      soltype       whichsol,
      out double    primalobj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getprimalsolutionnorms(
      System.IntPtr task,
      soltype       whichsol,
      out double    nrmxc,
      out double    nrmxx,
      out double    nrmbarx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getprobtype(
      System.IntPtr   task,
      out problemtype probtype);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getprosta(
      System.IntPtr task,
      soltype       whichsol,
      out prosta    prosta);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpviolacc(
      System.IntPtr task,
      soltype       whichsol,
      long          num,
      long[]        accidxlist,
      double[]      viol);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpviolbarvar(
      System.IntPtr task,
      soltype       whichsol,
      int           num,
      int[]         sub,
      double[]      viol);

    /// <summary>
    /// sub and viol both cross as pointers for num entries. Program.cs asks for indices 0 and 1 of
    /// the basic solution.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getpviolcon(
      System.IntPtr task,
      soltype       whichsol,
      int           num,
      int[]         sub,
      double[]      viol);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpviolcones(
      System.IntPtr task,
      soltype       whichsol,
      int           num,
      int[]         sub,
      double[]      viol);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpvioldjc(
      System.IntPtr task,
      soltype       whichsol,
      long          num,
      long[]        djcidxlist,
      double[]      viol);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getpviolvar(
      System.IntPtr task,
      soltype       whichsol,
      int           num,
      int[]         sub,
      double[]      viol);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getqconk64(
      System.IntPtr task,
      int           k,
      long          maxnumqcnz,
      out long      numqcnz,
      int[]         qcsubi,
      int[]         qcsubj,
      double[]      qcval);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getqobj64(
      System.IntPtr task,
      long          maxnumqonz,
      out long      numqonz,
      int[]         qosubi,
      int[]         qosubj,
      double[]      qoval);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getqobjij(
      System.IntPtr task,
      int           i,
      int           j,
      out double    qoij);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getreducedcosts(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      redcosts);

    /// <summary>
    /// The only native here without a task handle. It reports a rescodetype for a rescode, the same
    /// classes the Error and Warning types in Exceptions.cs are split by.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getresponseclass(
      rescode         r,
      out rescodetype rescodetype);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getskc(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getskcslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      stakey[]      sk);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getskn(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skn);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getskx(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getskxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      stakey[]      sk);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getslc(
      System.IntPtr task,
      soltype       whichsol,
      double[]      slc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getslcslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getslx(
      System.IntPtr task,
      soltype       whichsol,
      double[]      slx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getslxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getsnx(
      System.IntPtr task,
      soltype       whichsol,
      double[]      snx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getsnxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getsolsta(
      System.IntPtr task,
      soltype       whichsol,
      out solsta    solsta);

    /// <summary>
    /// No counts travel with the eleven arrays, so nothing in this call limits how many elements
    /// the native writes into each one.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_getsolution(
      System.IntPtr task,
      soltype       whichsol,
      out prosta    prosta,
      out solsta    solsta,
      stakey[]      skc,
      stakey[]      skx,
      stakey[]      skn,
      double[]      xc,
      double[]      xx,
      double[]      y,
      double[]      slc,
      double[]      suc,
      double[]      slx,
      double[]      sux,
      double[]      snx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getsolutioninfo(
      System.IntPtr task,
      soltype       whichsol,
      out double    pobj,
      out double    pviolcon,
      out double    pviolvar,
      out double    pviolbarvar,
      out double    pviolcone,
      out double    pviolitg,
      out double    dobj,
      out double    dviolcon,
      out double    dviolvar,
      out double    dviolbarvar,
      out double    dviolcone);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getsolutioninfonew(
      System.IntPtr task,
      soltype       whichsol,
      out double    pobj,
      out double    pviolcon,
      out double    pviolvar,
      out double    pviolbarvar,
      out double    pviolcone,
      out double    pviolacc,
      out double    pvioldjc,
      out double    pviolitg,
      out double    dobj,
      out double    dviolcon,
      out double    dviolvar,
      out double    dviolbarvar,
      out double    dviolcone,
      out double    dviolacc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_getxx(
      System.IntPtr task,
      soltype       whichsol,
      double[]      xx);

    /// <summary>
    /// handle and func travel together, and the delegate type's first parameter is also an IntPtr
    /// handle. func must stay reachable for as long as it is linked, which a field or GCHandle
    /// provides.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_linkfunctotaskstream(
      System.IntPtr task,
      streamtype    whichstream,
      System.IntPtr handle,
      StreamCBType  func);

    /// <summary>
    /// Takes the environment handle and the int maxnumcon and maxnumvar, and returns a new task
    /// handle through out, the kind of value native_task holds.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_maketask(
      System.IntPtr     env,
      int               maxnumcon,
      int               maxnumvar,
      out System.IntPtr task);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbaraijlist(
      System.IntPtr task,
      int           num,
      int[]         subi,
      int[]         subj,
      long[]        alphaptrb,
      long[]        alphaptre,
      long[]        matidx,
      double[]      weights);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbararowlist(
      System.IntPtr task,
      int           num,
      int[]         subi,
      long[]        ptrb,
      long[]        ptre,
      int[]         subj,
      long[]        nummat,
      long[]        matidx,
      double[]      weights);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbarcblocktriplet(
      System.IntPtr task,
      long          num,
      int[]         subj,
      int[]         subk,
      int[]         subl,
      double[]      valjkl);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbarcj(
      System.IntPtr task,
      int           j,
      long          num,
      long[]        sub,
      double[]      weights);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbarsj(
      System.IntPtr task,
      soltype       whichsol,
      int           j,
      double[]      barsj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbarvarname(
      System.IntPtr task,
      int           j,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putbarxj(
      System.IntPtr task,
      soltype       whichsol,
      int           j,
      double[]      barxj);

    /// <summary>
    /// Registers a CallbackType together with an IntPtr handle. The callback's own first two
    /// parameters are likewise a task handle and a handle.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putcallbackfunc(
      System.IntPtr task,
      CallbackType  func,
      System.IntPtr handle);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putcfix(
      System.IntPtr task,
      double        cfix);

    /// <summary>
    /// Program.cs calls putcj(2, 1), the only objective coefficient it sets; with xx = {3, 1, 1},
    /// that coefficient times x2 gives 1·1 = 1.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putcj(
      System.IntPtr task,
      int           j,
      double        cj);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putclist(
      System.IntPtr task,
      int           num,
      int[]         subj,
      double[]      val);

    /// <summary>
    /// bkc crosses as an int, so Program.cs's putconbound(0, boundkey.up, 0, 4) sends 0, 1, 0.0 and
    /// 4.0.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putconbound(
      System.IntPtr task,
      int           i,
      boundkey      bkc,
      double        blc,
      double        buc);

    /// <summary>
    /// The list form reads one key and two bounds per index in sub. The const form below takes a
    /// single key and pair of bounds for the whole sub list. The slice forms take first and last
    /// instead of sub.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putconboundlist(
      System.IntPtr task,
      int           num,
      int[]         sub,
      boundkey[]    bkc,
      double[]      blc,
      double[]      buc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putconboundlistconst(
      System.IntPtr task,
      int           num,
      int[]         sub,
      boundkey      bkc,
      double        blc,
      double        buc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putconboundslice(
      System.IntPtr task,
      int           first,
      int           last,
      boundkey[]    bkc,
      double[]      blc,
      double[]      buc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putconboundsliceconst(
      System.IntPtr task,
      int           first,
      int           last,
      boundkey      bkc,
      double        blc,
      double        buc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putcone(
      System.IntPtr task,
      int           k,
      conetype      ct,
      double        conepar,
      int           nummem,
      int[]         submem);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putconename(
      System.IntPtr task,
      int           j,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putconname(
      System.IntPtr task,
      int           i,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putconsolutioni(
      System.IntPtr task,
      int           i,
      soltype       whichsol,
      stakey        sk,
      double        x,
      double        sl,
      double        su);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putcslice(
      System.IntPtr task,
      int           first,
      int           last,
      double[]      slice);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putdjc(
      System.IntPtr task,
      long          djcidx,
      long          numdomidx,
      long[]        domidxlist,
      long          numafeidx,
      long[]        afeidxlist,
      double[]      b,
      long          numterms,
      long[]        termsizelist);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putdjcname(
      System.IntPtr task,
      long          djcidx,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putdjcslice(
      System.IntPtr task,
      long          idxfirst,
      long          idxlast,
      long          numdomidx,
      long[]        domidxlist,
      long          numafeidx,
      long[]        afeidxlist,
      double[]      b,
      long          numterms,
      long[]        termsizelist,
      long[]        termsindjc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putdomainname(
      System.IntPtr task,
      long          domidx,
      byte[]        name);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putdouparam(
      System.IntPtr task,
      dparam        param,
      double        parvalue);

    /// <summary>
    /// putintparam and putlintparam both take an iparam and differ only in value width, int here
    /// and long in putlintparam.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putintparam(
      System.IntPtr task,
      iparam        param,
      int           parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putlintparam(
      System.IntPtr task,
      iparam        param,
      long          parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumacc(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumafe(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumanz(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumbarvar(
      System.IntPtr task,
      int           n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumcon(
      System.IntPtr task,
      int           n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumcon64(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumcone(
      System.IntPtr task,
      int           n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumdjc(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumdomain(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumqnz(
      System.IntPtr task,
      long          n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumvar(
      System.IntPtr task,
      int           n);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putmaxnumvar64(
      System.IntPtr task,
      long          n);

    /// <summary>
    /// The na forms name the parameter with a byte[] instead of an enum, so the name is not limited
    /// to the members of iparam, dparam or sparam.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putnadouparam(
      System.IntPtr task,
      byte[]        paramname,
      double        parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putnaintparam(
      System.IntPtr task,
      byte[]        paramname,
      int           parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putnastrparam(
      System.IntPtr task,
      byte[]        paramname,
      byte[]        parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putobjname(
      System.IntPtr task,
      byte[]        objname);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putobjsense(
      System.IntPtr task,
      objsense      sense);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putoptserverhost(
      System.IntPtr task,
      byte[]        host);

    /// <summary>
    /// Takes both the parameter name and its value as byte arrays, with no enum and no typed value.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putparam(
      System.IntPtr task,
      byte[]        parname,
      byte[]        parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putqcon(
      System.IntPtr task,
      int           numqcnz,
      int[]         qcsubk,
      int[]         qcsubi,
      int[]         qcsubj,
      double[]      qcval);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putqconk(
      System.IntPtr task,
      int           k,
      int           numqcnz,
      int[]         qcsubi,
      int[]         qcsubj,
      double[]      qcval);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putqobj(
      System.IntPtr task,
      int           numqonz,
      int[]         qosubi,
      int[]         qosubj,
      double[]      qoval);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putqobjij(
      System.IntPtr task,
      int           i,
      int           j,
      double        qoij);

    /// <summary>
    /// Takes a ResponseCallbackType; responseFunc is a field of that type, and such a field keeps
    /// the delegate reachable.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putresponsefunc(
      System.IntPtr        task,
      ResponseCallbackType func,
      System.IntPtr        handle);

    /// <summary>
    /// skc crosses as an int array, one stakey per element, with no count beside it.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putskc(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putskcslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      stakey[]      sk);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putskx(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putskxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      stakey[]      sk);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putslc(
      System.IntPtr task,
      soltype       whichsol,
      double[]      slc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putslcslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putslx(
      System.IntPtr task,
      soltype       whichsol,
      double[]      slx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putslxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putsnx(
      System.IntPtr task,
      soltype       whichsol,
      double[]      snx);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putsnxslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    /// <summary>
    /// Program.cs passes eleven arrays after soltype.bas: null for skc, skx and skn, xc = {5, 4},
    /// xx = {3, 1, 1}, and null for y through snx. A null array crosses as a null pointer.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putsolution(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skc,
      stakey[]      skx,
      stakey[]      skn,
      double[]      xc,
      double[]      xx,
      double[]      y,
      double[]      slc,
      double[]      suc,
      double[]      slx,
      double[]      sux,
      double[]      snx);

    /// <summary>
    /// The same arguments as putsolution, with doty added last.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putsolutionnew(
      System.IntPtr task,
      soltype       whichsol,
      stakey[]      skc,
      stakey[]      skx,
      stakey[]      skn,
      double[]      xc,
      double[]      xx,
      double[]      y,
      double[]      slc,
      double[]      suc,
      double[]      slx,
      double[]      sux,
      double[]      snx,
      double[]      doty);

    /// <summary>
    /// Sets one element: i comes before soltype here, as in putconsolutioni, while the slice
    /// natives put soltype first.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putsolutionyi(
      System.IntPtr task,
      int           i,
      soltype       whichsol,
      double        y);

    /// <summary>
    /// The value crosses as byte[], the same form that putaccname in TaskData.cs builds with
    /// Utils.String_to_UTF8.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_putstrparam(
      System.IntPtr task,
      sparam        param,
      byte[]        parvalue);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putsuc(
      System.IntPtr task,
      soltype       whichsol,
      double[]      suc);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putsucslice(
      System.IntPtr task,
      soltype       whichsol,
      int           first,
      int           last,
      double[]      v);

    [DllImport(lib)]
    private static extern rescode MSK_XX_putsux(
      System.IntPtr task,
      soltype       whichsol,
      double[]      sux);

    /// <summary>
    /// Takes only the stream, not the delegate or the handle that linkfunctotaskstream received.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_unlinkfuncfromtaskstream(
      System.IntPtr task,
      streamtype    whichstream);

    /// <summary>
    /// Passes a WriteDataCBType with its handle, together with a dataformat and a compresstype,
    /// both as ints.
    /// </summary>
    [DllImport(lib)]
    private static extern rescode MSK_XX_writedatahandle(
      System.IntPtr   task,
      WriteDataCBType func,
      System.IntPtr   handle,
      dataformat      format,
      compresstype    compress);
  }
}
