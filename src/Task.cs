/*
 * Wraps one native task pointer and forwards model-building calls to the MSK_XX_ functions,
 * turning any non-ok result code into an exception through handle_res. Native callbacks come back
 * into managed code through static methods (_streamCB, _callback, _responseCB, write_callback),
 * each of which recovers its target object from the GCHandle pointer that was registered with the
 * native side. Constructors allocate the info arrays, create or clone the native task, then set up
 * the callback handles and a log stream printer. Dispose undoes that setup and deletes the native
 * task. The progress, info and integer-solution setters share the counter numcbs: the native
 * callback is registered when the count goes from zero to one and removed when it falls back to
 * zero.
 */
using System.Runtime.InteropServices;

namespace evnerel
{
  public partial class Task : System.IDisposable
  {
    /// <summary>
    /// Receives text for one stream slot. The handle is the weak GCHandle that set_Stream
    /// allocated, so Target can be null, and then the text is dropped. Every exception is
    /// swallowed, so none crosses back into the native caller.
    /// </summary>
    private static unsafe void _streamCB(System.IntPtr handle, byte* msg)
    {
      try
      {
        Stream stream = (Stream)GCHandle.FromIntPtr(handle).Target;
        if (stream != null)
          stream.streamCB(Utils.UTF8_to_String(msg));
      }
      catch (System.Exception)
      {
      }
    }

    /// <summary>
    /// Receives callbacks for the task. The handle is callbackHandle, a weak handle to this Task.
    /// The returned int goes back to the native caller, and it is 0 unless a user callback returns
    /// something else or an exception occurs. If Target is null, owner.dataCB throws
    /// NullReferenceException, and the catch turns that into 1.
    /// </summary>
    private static unsafe int _callback(System.IntPtr task, System.IntPtr handle, callbackcode caller, double* dinf, int* iinf, long* liinf)
    {
      int result = 0;
      try
      {
        Task owner = (Task)GCHandle.FromIntPtr(handle).Target;
        if (owner.dataCB != null)
        {
          // The native arrays are copied into the preallocated dinf_data, iinf_data and
          // liinf_data. The constructors size those arrays with the same num_* counts, so these
          // loops stay within bounds. The same arrays are reused on every call.
          for (int i = 0; i < num_dinfitem; i++) owner.dinf_data[i] = dinf[i];
          for (int i = 0; i < num_iinfitem; i++) owner.iinf_data[i] = iinf[i];
          for (int i = 0; i < num_liinfitem; i++) owner.liinf_data[i] = liinf[i];
          result = owner.dataCB.callback(caller, owner.dinf_data, owner.iinf_data, owner.liinf_data);
        }
        // The progress callback runs only when the data callback is absent or returned 0. A
        // nonzero result from the data callback skips it and is returned as it is.
        if (result == 0 && owner.pgsCB != null)
          result = owner.pgsCB.progressCB(caller);
        // The integer-solution callback runs only for new_int_mio. Its return value does not
        // change result. If either the variable count or the solution query fails, the callback is
        // skipped without reporting anything.
        if (caller == callbackcode.new_int_mio && owner.itgsolCB != null)
        {
          int numvar;
          rescode res = MSK_XX_getnumvar(owner.native_task, out numvar);
          if (res == rescode.ok)
          {
            // The array is sized from the current variable count so that MSK_XX_getxx can fill one
            // value per variable. For example, numvar 5 gives a 5-element xx.
            double[] xx = new double[numvar];
            res = MSK_XX_getxx(owner.native_task, soltype.itg, xx);
            if (res == rescode.ok)
              owner.itgsolCB.callback(xx);
          }
        }
      }
      catch (evnerel.Exception)
      {
        // Any exception from a user callback becomes 1 instead of propagating into native code.
        result = 1;
      }
      catch (System.Exception)
      {
        result = 1;
      }
      return result;
    }

    /// <summary>
    /// Returns silently on rescode.ok. Otherwise it fetches the native last-error text and throws
    /// according to the response class of res. err throws Error, while trm and wrn both throw
    /// Warning. Any other class returns without throwing.
    /// </summary>
    private void handle_res(rescode res)
    {
      if (res != rescode.ok)
      {
        rescodetype restype = rescodetype.ok;
        string msg = null;
        ulong msglen;
        rescode r;
        rescode lastres;
        // The first call passes capacity 0 and a null buffer only to learn msglen. The text is
        // used only when the last error recorded natively equals res; otherwise msg stays null.
        r = MSK_XX_getlasterror64(native_task, out lastres, 0ul, out msglen, null);
        if (r == rescode.ok && lastres == res)
        {
          // One extra byte is allocated for the terminator. For example, msglen 12 gives a 13-byte
          // buffer, and that size is passed as the capacity of the second call.
          byte[] buf = new byte[msglen + 1ul];
          r = MSK_XX_getlasterror64(native_task, out lastres, msglen + 1ul, out msglen, buf);
          if (r == rescode.ok)
            msg = Utils.UTF8_to_String(buf);
        }
        MSK_XX_getresponseclass(res, out restype);
        switch (restype)
        {
          case rescodetype.err:
            throw new Error(res, msg);
          case rescodetype.trm:
            throw new Warning(res, msg);
          case rescodetype.wrn:
            throw new Warning(res, msg);
        }
      }
    }

    private rescode _responseCB_wrap(rescode r, string msg)
    {
      // When no Response object is installed, the native code gets r back unchanged.
      return response_obj != null ? response_obj.responseCB(r, msg) : r;
    }

    /// <summary>
    /// The handle is task_handle, a strong handle to the owning Task. If the handler or the string
    /// conversion throws, the original code r is returned.
    /// </summary>
    private static unsafe rescode _responseCB(System.IntPtr handle, rescode r, byte* msg)
    {
      rescode result = r;
      try
      {
        result = ((Task)GCHandle.FromIntPtr(handle).Target)._responseCB_wrap(r, Utils.UTF8_to_String(msg));
      }
      catch (System.Exception)
      {
      }
      return result;
    }

    /// <summary>
    /// The delegate is kept in responseFunc so the strong field, not the weak handle, keeps
    /// it alive while native code holds a pointer to it. task_handle is a strong handle, so the
    /// task stays reachable until _destroy_exceptioncb frees it.
    /// </summary>
    private unsafe void _init_exceptioncb()
    {
      responseFunc = new ResponseCallbackType(_responseCB);
      exceptioncb_fun_handle = GCHandle.Alloc(responseFunc, GCHandleType.Weak);
      // This pointer is the handle that _connect_exceptioncb gives to the native side, and it
      // comes back as the first argument of _responseCB.
      task_handle = GCHandle.Alloc(this);
    }

    private void _connect_exceptioncb()
    {
      // The delegate comes from the weak handle's Target, which stays non-null because the
      // responseFunc field still references it.
      MSK_XX_putresponsefunc(native_task, (ResponseCallbackType)exceptioncb_fun_handle.Target, GCHandle.ToIntPtr(task_handle));
    }

    private void _disconnect_exceptioncb()
    {
      MSK_XX_putresponsefunc(native_task, null, System.IntPtr.Zero);
    }

    private void _destroy_exceptioncb()
    {
      // The native side is disconnected before the handles are freed, so it no longer holds
      // pointers to handles that are being released.
      _disconnect_exceptioncb();
      exceptioncb_fun_handle.Free();
      task_handle.Free();
    }

    /// <summary>
    /// The property is write-only. The old handler is disconnected from the native task and from
    /// itself before the new one is stored. Setting null leaves no native response function
    /// installed, so _responseCB is not called until a handler is set again.
    /// </summary>
    public Response ResponseHandler
    {
      set
      {
        Response old = response_obj;
        if (old != null)
        {
          _disconnect_exceptioncb();
          old.disconnect();
        }
        response_obj = value;
        if (value != null)
        {
          value.connect(this);
          _connect_exceptioncb();
        }
      }
    }

    public System.IntPtr Native
    {
      get
      {
        // This is the raw native pointer. It becomes IntPtr.Zero after Dispose.
        return native_task;
      }
    }

    public Progress ProgressCB
    {
      get
      {
        return pgsCB;
      }
      set
      {
        set_Progress(value);
      }
    }

    /// <summary>
    /// The counter is adjusted only when the callback changes between null and non-null. For
    /// example: set progress (0→1, register), set info (1→2), clear progress (2→1), clear info
    /// (1→0, unregister). Replacing one non-null callback with another leaves numcbs and the
    /// registration unchanged.
    /// </summary>
    public void set_Progress(Progress cb)
    {
      if (pgsCB != null)
      {
        pgsCB = cb;
        if (pgsCB == null) numcbs--;
        if (numcbs == 0)
          MSK_XX_putcallbackfunc(native_task, null, System.IntPtr.Zero);
      }
      else
      {
        pgsCB = cb;
        if (pgsCB != null) numcbs++;
        if (numcbs == 1)
          MSK_XX_putcallbackfunc(native_task, (CallbackType)callbackFuncHandle.Target, GCHandle.ToIntPtr(callbackHandle));
      }
    }

    [System.Obsolete]
    public void set_Progress(DataCallback cb)
    {
      // Forwards to set_InfoCallback, so the DataCallback takes the info slot and not the progress
      // slot.
      set_InfoCallback(cb);
    }

    /// <summary>
    /// Uses the same counting as set_Progress. The data callback receives the copied info arrays in
    /// _callback.
    /// </summary>
    public void set_InfoCallback(DataCallback cb)
    {
      if (dataCB != null)
      {
        dataCB = cb;
        if (dataCB == null) numcbs--;
        if (numcbs == 0)
          MSK_XX_putcallbackfunc(native_task, null, System.IntPtr.Zero);
      }
      else
      {
        dataCB = cb;
        if (dataCB != null) numcbs++;
        if (numcbs == 1)
          MSK_XX_putcallbackfunc(native_task, (CallbackType)callbackFuncHandle.Target, GCHandle.ToIntPtr(callbackHandle));
      }
    }

    /// <summary>
    /// Uses the same counting as set_Progress. The callback fires only on new_int_mio events in
    /// _callback.
    /// </summary>
    public void set_ItgSolutionCallback(ItgSolutionCallback cb)
    {
      if (itgsolCB != null)
      {
        itgsolCB = cb;
        if (itgsolCB == null) numcbs--;
        if (numcbs == 0)
          MSK_XX_putcallbackfunc(native_task, null, System.IntPtr.Zero);
      }
      else
      {
        itgsolCB = cb;
        if (itgsolCB != null) numcbs++;
        if (numcbs == 1)
          MSK_XX_putcallbackfunc(native_task, (CallbackType)callbackFuncHandle.Target, GCHandle.ToIntPtr(callbackHandle));
      }
    }

    /// <summary>
    /// Copies size bytes from the native buffer into a new managed array and writes it to the
    /// BinaryWriter behind the handle. Returning size reports every byte as consumed. A zero size
    /// writes nothing and returns zero.
    /// </summary>
    private static unsafe System.UIntPtr write_callback(System.IntPtr handle, byte* buf, System.UIntPtr size)
    {
      System.IO.BinaryWriter writer = (System.IO.BinaryWriter)GCHandle.FromIntPtr(handle).Target;
      long count = (long)size.ToUInt64();
      if (count > 0L)
      {
        byte[] data = new byte[count];
        fixed (byte* dst = data)
        {
          System.Buffer.MemoryCopy(buf, dst, count, count);
        }
        writer.Write(data);
      }
      return size;
    }

    public void writedatastream(dataformat format, compresstype compress, System.IO.BinaryWriter stream)
    {
      if (stream != null)
      {
        // The handle lives only for the duration of the native call. It is freed before handle_res
        // runs, so it is released even when the call failed and handle_res throws.
        GCHandle streamHandle = GCHandle.Alloc(stream, GCHandleType.Weak);
        rescode res;
        unsafe
        {
          // Passing a null stream makes the method do nothing; no native call happens in that
          // case.
          res = MSK_XX_writedatahandle(native_task, new WriteDataCBType(write_callback), GCHandle.ToIntPtr(streamHandle), format, compress);
        }
        streamHandle.Free();
        handle_res(res);
      }
    }

    public Stream get_Stream(streamtype which)
    {
      // Indexes the four-slot array by the enum value. The result is null when no stream is set
      // for that slot.
      return strmCB[(int)which];
    }

    /// <summary>
    /// Any existing stream is unlinked and its weak handle freed before the new one is linked. A
    /// null s only clears the slot. Each slot's handle is what _streamCB receives back.
    /// </summary>
    public void set_Stream(streamtype which, Stream s)
    {
      int idx = (int)which;
      if (strmCB[idx] != null)
      {
        MSK_XX_unlinkfuncfromtaskstream(native_task, which);
        strmCB[idx] = null;
        strmHandle[idx].Free();
      }
      if (s != null)
      {
        strmCB[idx] = s;
        strmHandle[idx] = GCHandle.Alloc(s, GCHandleType.Weak);
        MSK_XX_linkfunctotaskstream(native_task, which, GCHandle.ToIntPtr(strmHandle[idx]), (StreamCBType)strmFuncHandle.Target);
      }
    }

    private int int_diff(int lhs, int rhs)
    {
      return lhs - rhs;
    }

    private unsafe void init_cbsetup()
    {
      // Must run before set_Stream and the callback setters, because they use strmFuncHandle,
      // callbackFuncHandle and callbackHandle. The two delegate handles are normal (strong)
      // handles, which keep the delegates alive while native code holds them. callbackHandle is
      // weak to this Task.
      numcbs = 0;
      pgsCB = null;
      itgsolCB = null;
      dataCB = null;
      strmCB = new Stream[4];
      strmHandle = new GCHandle[4];
      strmFuncHandle = GCHandle.Alloc(new StreamCBType(_streamCB));
      callbackFuncHandle = GCHandle.Alloc(new CallbackType(_callback));
      callbackHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    }

    /// <summary>
    /// Takes an existing native pointer without calling any native creation function. Dispose will
    /// still delete it through MSK_XX_deletetask.
    /// </summary>
    private Task(Task sibling, System.IntPtr _native_task)
    {
      dinf_data = new double[num_dinfitem];
      iinf_data = new int[num_iinfitem];
      liinf_data = new long[num_liinfitem];
      native_task = _native_task;
      init_cbsetup();
      _init_exceptioncb();
      set_Stream(streamtype.log, new StreamPrinter(false));
    }

    public Task(Env env, int maxnumcon, int maxnumvar)
    {
      dinf_data = new double[num_dinfitem];
      iinf_data = new int[num_iinfitem];
      liinf_data = new long[num_liinfitem];
      System.IntPtr nativeEnv;
      if (env == null)
        nativeEnv = System.IntPtr.Zero;
      else
        nativeEnv = env.Native;
      // If task creation fails, handle_res throws before any callback setup. No handles are
      // allocated in that case.
      handle_res(MSK_XX_maketask(nativeEnv, maxnumcon, maxnumvar, out native_task));
      init_cbsetup();
      set_Stream(streamtype.log, new StreamPrinter(false));
      _init_exceptioncb();
    }

    /// <summary>
    /// Chains to the Env constructor with a null environment. The overloads that follow fill in 0
    /// for the omitted sizes.
    /// </summary>
    public Task(int maxnumcon, int maxnumvar) : this((Env)null, maxnumcon, maxnumvar)
    {
    }

    public Task(Env env) : this(env, 0, 0)
    {
    }

    public Task() : this((Env)null, 0, 0)
    {
    }

    public Task(Task t)
    {
      dinf_data = new double[num_dinfitem];
      iinf_data = new int[num_iinfitem];
      liinf_data = new long[num_liinfitem];
      // The clone gets a new native task but a fresh callback setup. Streams and callbacks of t
      // are not carried over; only a new log StreamPrinter is installed.
      handle_res(MSK_XX_clonetask(t.native_task, out native_task));
      init_cbsetup();
      set_Stream(streamtype.log, new StreamPrinter(false));
      _init_exceptioncb();
    }

    public void Dispose()
    {
      // The zero check makes a second Dispose, or the finalizer after an explicit Dispose, do
      // nothing.
      lock (this)
      {
        if (native_task != System.IntPtr.Zero)
        {
          // Streams and callbacks are cleared first, because clearing them calls into the
          // still-live native task. The handles are freed afterwards, and the native task is
          // deleted last.
          set_Stream(streamtype.log, null);
          set_Stream(streamtype.err, null);
          set_Stream(streamtype.msg, null);
          set_Stream(streamtype.wrn, null);
          set_Progress((Progress)null);
          set_InfoCallback(null);
          set_ItgSolutionCallback(null);
          strmFuncHandle.Free();
          callbackFuncHandle.Free();
          callbackHandle.Free();
          _destroy_exceptioncb();
          MSK_XX_deletetask(ref native_task);
          native_task = System.IntPtr.Zero;
        }
      }
    }

    ~Task()
    {
      // The finalizer uses the same teardown as an explicit Dispose.
      Dispose();
    }

    public void analyzenames(streamtype whichstream, nametype nametype)
    {
      // Each wrapper of this form forwards its arguments unchanged and relies on handle_res to
      // throw on a non-ok result.
      handle_res(MSK_XX_analyzenames(native_task, whichstream, nametype));
    }

    public void analyzeproblem(streamtype whichstream)
    {
      handle_res(MSK_XX_analyzeproblem(native_task, whichstream));
    }

    public void analyzesolution(streamtype whichstream, soltype whichsol)
    {
      handle_res(MSK_XX_analyzesolution(native_task, whichstream, whichsol));
    }

    public void appendacc(long domidx, long[] afeidxlist, double[] b)
    {
      // afeidxlist is required and sets the count. b may be null, but when given it must have the
      // same length. For example, 3 indices with a 2-element b prints both lengths and throws.
      if (afeidxlist == null) throw new ArrayLengthException("appendacc", "afeidxlist");
      long numafeidx = afeidxlist.Length;
      if (b != null && b.Length != numafeidx)
      {
        System.Console.WriteLine("length : {0} / {1}", b.Length, numafeidx);
        throw new ArrayLengthException("appendacc", "b");
      }
      handle_res(MSK_XX_appendacc(native_task, domidx, numafeidx, afeidxlist, b));
    }

    public void appendaccs(long[] domidxs, long[] afeidxlist, double[] b)
    {
      if (domidxs == null) throw new ArrayLengthException("appendaccs", "domidxs");
      // The number of constraints comes from domidxs.Length, while b is checked against the
      // afeidxlist length, not against domidxs.
      long numaccs = domidxs.Length;
      if (afeidxlist == null) throw new ArrayLengthException("appendaccs", "afeidxlist");
      long numafeidx = afeidxlist.Length;
      if (b != null && b.Length != numafeidx)
      {
        System.Console.WriteLine("length : {0} / {1}", b.Length, numafeidx);
        throw new ArrayLengthException("appendaccs", "b");
      }
      handle_res(MSK_XX_appendaccs(native_task, numaccs, domidxs, numafeidx, afeidxlist, b));
    }

    public void appendaccseq(long domidx, long afeidxfirst, double[] b)
    {
      long domainn;
      // The domain size is read from the native task first, and b must match it. For example, a
      // domain of size 3 needs b of length 3 or null. A bad domidx throws from this first call.
      handle_res(MSK_XX_getdomainn(native_task, domidx, out domainn));
      if (b != null && b.Length != domainn)
      {
        System.Console.WriteLine("length : {0} / {1}", b.Length, domainn);
        throw new ArrayLengthException("appendaccseq", "b");
      }
      handle_res(MSK_XX_appendaccseq(native_task, domidx, domainn, afeidxfirst, b));
    }

    public void appendaccsseq(long[] domidxs, long numafeidx, long afeidxfirst, double[] b)
    {
      if (domidxs == null) throw new ArrayLengthException("appendaccsseq", "domidxs");
      long numaccs = domidxs.Length;
      // Here the caller gives numafeidx directly, and b is checked against that value instead of
      // against an array length.
      if (b != null && b.Length != numafeidx)
      {
        System.Console.WriteLine("length : {0} / {1}", b.Length, numafeidx);
        throw new ArrayLengthException("appendaccsseq", "b");
      }
      handle_res(MSK_XX_appendaccsseq(native_task, numaccs, domidxs, numafeidx, afeidxfirst, b));
    }

    public void appendafes(long num)
    {
      handle_res(MSK_XX_appendafes(native_task, num));
    }

    public void appendbarvars(int[] dim)
    {
      if (dim == null) throw new ArrayLengthException("appendbarvars", "dim");
      // The number of new variables is dim.Length, one dimension per entry.
      handle_res(MSK_XX_appendbarvars(native_task, dim.Length, dim));
    }

    public void appendcone(conetype ct, double conepar, int[] submem)
    {
      if (submem == null) throw new ArrayLengthException("appendcone", "submem");
      handle_res(MSK_XX_appendcone(native_task, ct, conepar, submem.Length, submem));
    }

    public void appendconeseq(conetype ct, double conepar, int nummem, int j)
    {
      handle_res(MSK_XX_appendconeseq(native_task, ct, conepar, nummem, j));
    }

    public void appendconesseq(conetype[] ct, double[] conepar, int[] nummem, int j)
    {
      // num is the longest of the three lengths. Every non-null array must equal num, and only
      // then are nulls rejected. For example, lengths 2, 2, 3 give num 3, so ct fails the length
      // check.
      int num = System.Math.Max(System.Math.Max(ct == null ? 0 : ct.Length, conepar == null ? 0 : conepar.Length), nummem == null ? 0 : nummem.Length);
      if (ct != null && ct.Length != num) throw new ArrayLengthException("appendconesseq", "ct,conepar,nummem");
      if (conepar != null && conepar.Length != num) throw new ArrayLengthException("appendconesseq", "ct,conepar,nummem");
      if (nummem != null && nummem.Length != num) throw new ArrayLengthException("appendconesseq", "ct,conepar,nummem");
      if (ct == null) throw new ArrayLengthException("appendconesseq", "ct");
      if (conepar == null) throw new ArrayLengthException("appendconesseq", "conepar");
      if (nummem == null) throw new ArrayLengthException("appendconesseq", "nummem");
      handle_res(MSK_XX_appendconesseq(native_task, num, ct, conepar, nummem, j));
    }

    public void appendcons(int num)
    {
      handle_res(MSK_XX_appendcons(native_task, num));
    }

    public void appenddjcs(long num)
    {
      handle_res(MSK_XX_appenddjcs(native_task, num));
    }

    /// <summary>
    /// Each append-domain method comes as a pair: an out-parameter overload and an overload that
    /// returns the same native index.
    /// </summary>
    public void appenddualexpconedomain(out long domidx)
    {
      handle_res(MSK_XX_appenddualexpconedomain(native_task, out domidx));
    }

    public long appenddualexpconedomain()
    {
      long domidx;
      handle_res(MSK_XX_appenddualexpconedomain(native_task, out domidx));
      return domidx;
    }

    public void appenddualgeomeanconedomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appenddualgeomeanconedomain(native_task, n, out domidx));
    }

    public long appenddualgeomeanconedomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appenddualgeomeanconedomain(native_task, n, out domidx));
      return domidx;
    }

    public void appenddualpowerconedomain(long n, double[] alpha, out long domidx)
    {
      if (alpha == null) throw new ArrayLengthException("appenddualpowerconedomain", "alpha");
      // nleft is taken from the alpha length rather than passed separately.
      long nleft = alpha.Length;
      handle_res(MSK_XX_appenddualpowerconedomain(native_task, n, nleft, alpha, out domidx));
    }

    public long appenddualpowerconedomain(long n, double[] alpha)
    {
      if (alpha == null) throw new ArrayLengthException("appenddualpowerconedomain", "alpha");
      long nleft = alpha.Length;
      long domidx;
      handle_res(MSK_XX_appenddualpowerconedomain(native_task, n, nleft, alpha, out domidx));
      return domidx;
    }

    public void appenddualpowerconedomainseq(long[] n, long[] nleft, double[] alpha, long[] domidxlist)
    {
      long num = System.Math.Max(n == null ? 0 : n.Length, nleft == null ? 0 : nleft.Length);
      if (n != null && n.Length != num) throw new ArrayLengthException("appenddualpowerconedomainseq", "n,nleft");
      if (nleft != null && nleft.Length != num) throw new ArrayLengthException("appenddualpowerconedomainseq", "n,nleft");
      if (n == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "n");
      if (nleft == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "nleft");
      long totalleft = 0L;
      // alpha must hold the sum of all nleft entries. For example, nleft {2,3} requires a
      // 5-element alpha.
      foreach (long k in nleft) totalleft += k;
      if (alpha == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "alpha");
      if (alpha.Length != totalleft)
      {
        System.Console.WriteLine("length : {0} / {1}", alpha.Length, totalleft);
        throw new ArrayLengthException("appenddualpowerconedomainseq", "alpha");
      }
      if (domidxlist == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "domidxlist");
      // The caller-supplied domidxlist must have one slot per domain and is filled by the native
      // call.
      if (domidxlist.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}", domidxlist.Length, num);
        throw new ArrayLengthException("appenddualpowerconedomainseq", "domidxlist");
      }
      handle_res(MSK_XX_appenddualpowerconedomainseq(native_task, num, n, nleft, alpha, domidxlist));
    }

    public long[] appenddualpowerconedomainseq(long[] n, long[] nleft, double[] alpha)
    {
      long num = System.Math.Max(n == null ? 0 : n.Length, nleft == null ? 0 : nleft.Length);
      if (n != null && n.Length != num) throw new ArrayLengthException("appenddualpowerconedomainseq", "n,nleft");
      if (nleft != null && nleft.Length != num) throw new ArrayLengthException("appenddualpowerconedomainseq", "n,nleft");
      if (n == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "n");
      if (nleft == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "nleft");
      long totalleft = 0L;
      foreach (long k in nleft) totalleft += k;
      if (alpha == null) throw new ArrayLengthException("appenddualpowerconedomainseq", "alpha");
      if (alpha.Length != totalleft)
      {
        System.Console.WriteLine("length : {0} / {1}", alpha.Length, totalleft);
        throw new ArrayLengthException("appenddualpowerconedomainseq", "alpha");
      }
      // This overload allocates domidxlist itself, so the caller only gets the result back.
      long[] domidxlist = new long[num];
      handle_res(MSK_XX_appenddualpowerconedomainseq(native_task, num, n, nleft, alpha, domidxlist));
      return domidxlist;
    }

    public void appendprimalexpconedomain(out long domidx)
    {
      handle_res(MSK_XX_appendprimalexpconedomain(native_task, out domidx));
    }

    public long appendprimalexpconedomain()
    {
      long domidx;
      handle_res(MSK_XX_appendprimalexpconedomain(native_task, out domidx));
      return domidx;
    }

    public void appendprimalgeomeanconedomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendprimalgeomeanconedomain(native_task, n, out domidx));
    }

    public long appendprimalgeomeanconedomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendprimalgeomeanconedomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendprimalpowerconedomain(long n, double[] alpha, out long domidx)
    {
      if (alpha == null) throw new ArrayLengthException("appendprimalpowerconedomain", "alpha");
      long nleft = alpha.Length;
      handle_res(MSK_XX_appendprimalpowerconedomain(native_task, n, nleft, alpha, out domidx));
    }

    public long appendprimalpowerconedomain(long n, double[] alpha)
    {
      if (alpha == null) throw new ArrayLengthException("appendprimalpowerconedomain", "alpha");
      long nleft = alpha.Length;
      long domidx;
      handle_res(MSK_XX_appendprimalpowerconedomain(native_task, n, nleft, alpha, out domidx));
      return domidx;
    }

    public void appendprimalpowerconedomainseq(long[] n, long[] nleft, double[] alpha, long[] domidxlist)
    {
      // Uses the same checks as the dual variant: n and nleft have equal length num, and alpha
      // length equals the sum of nleft.
      long num = System.Math.Max(n == null ? 0 : n.Length, nleft == null ? 0 : nleft.Length);
      if (n != null && n.Length != num) throw new ArrayLengthException("appendprimalpowerconedomainseq", "n,nleft");
      if (nleft != null && nleft.Length != num) throw new ArrayLengthException("appendprimalpowerconedomainseq", "n,nleft");
      if (n == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "n");
      if (nleft == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "nleft");
      long totalleft = 0L;
      foreach (long k in nleft) totalleft += k;
      if (alpha == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "alpha");
      if (alpha.Length != totalleft)
      {
        System.Console.WriteLine("length : {0} / {1}", alpha.Length, totalleft);
        throw new ArrayLengthException("appendprimalpowerconedomainseq", "alpha");
      }
      if (domidxlist == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "domidxlist");
      if (domidxlist.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}", domidxlist.Length, num);
        throw new ArrayLengthException("appendprimalpowerconedomainseq", "domidxlist");
      }
      handle_res(MSK_XX_appendprimalpowerconedomainseq(native_task, num, n, nleft, alpha, domidxlist));
    }

    public long[] appendprimalpowerconedomainseq(long[] n, long[] nleft, double[] alpha)
    {
      long num = System.Math.Max(n == null ? 0 : n.Length, nleft == null ? 0 : nleft.Length);
      if (n != null && n.Length != num) throw new ArrayLengthException("appendprimalpowerconedomainseq", "n,nleft");
      if (nleft != null && nleft.Length != num) throw new ArrayLengthException("appendprimalpowerconedomainseq", "n,nleft");
      if (n == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "n");
      if (nleft == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "nleft");
      long totalleft = 0L;
      foreach (long k in nleft) totalleft += k;
      if (alpha == null) throw new ArrayLengthException("appendprimalpowerconedomainseq", "alpha");
      if (alpha.Length != totalleft)
      {
        System.Console.WriteLine("length : {0} / {1}", alpha.Length, totalleft);
        throw new ArrayLengthException("appendprimalpowerconedomainseq", "alpha");
      }
      long[] domidxlist = new long[num];
      handle_res(MSK_XX_appendprimalpowerconedomainseq(native_task, num, n, nleft, alpha, domidxlist));
      return domidxlist;
    }

    /// <summary>
    /// Like the other single-domain appends, the returned index refers to the new domain in the
    /// native task.
    /// </summary>
    public void appendquadraticconedomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendquadraticconedomain(native_task, n, out domidx));
    }

    public long appendquadraticconedomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendquadraticconedomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendrdomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendrdomain(native_task, n, out domidx));
    }

    public long appendrdomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendrdomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendrminusdomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendrminusdomain(native_task, n, out domidx));
    }

    public long appendrminusdomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendrminusdomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendrplusdomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendrplusdomain(native_task, n, out domidx));
    }

    public long appendrplusdomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendrplusdomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendrquadraticconedomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendrquadraticconedomain(native_task, n, out domidx));
    }

    public long appendrquadraticconedomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendrquadraticconedomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendrzerodomain(long n, out long domidx)
    {
      handle_res(MSK_XX_appendrzerodomain(native_task, n, out domidx));
    }

    public long appendrzerodomain(long n)
    {
      long domidx;
      handle_res(MSK_XX_appendrzerodomain(native_task, n, out domidx));
      return domidx;
    }

    public void appendsparsesymmat(int dim, int[] subi, int[] subj, double[] valij, out long idx)
    {
      // subi, subj and valij are parallel triplets of equal length nz, which is passed as the
      // nonzero count. A null array is rejected only after the length comparison.
      long nz = System.Math.Max(System.Math.Max(subi == null ? 0 : subi.Length, subj == null ? 0 : subj.Length), valij == null ? 0 : valij.Length);
      if (subi != null && subi.Length != nz) throw new ArrayLengthException("appendsparsesymmat", "subi,subj,valij");
      if (subj != null && subj.Length != nz) throw new ArrayLengthException("appendsparsesymmat", "subi,subj,valij");
      if (valij != null && valij.Length != nz) throw new ArrayLengthException("appendsparsesymmat", "subi,subj,valij");
      if (subi == null) throw new ArrayLengthException("appendsparsesymmat", "subi");
      if (subj == null) throw new ArrayLengthException("appendsparsesymmat", "subj");
      if (valij == null) throw new ArrayLengthException("appendsparsesymmat", "valij");
      handle_res(MSK_XX_appendsparsesymmat(native_task, dim, nz, subi, subj, valij, out idx));
    }

    public long appendsparsesymmat(int dim, int[] subi, int[] subj, double[] valij)
    {
      long nz = System.Math.Max(System.Math.Max(subi == null ? 0 : subi.Length, subj == null ? 0 : subj.Length), valij == null ? 0 : valij.Length);
      if (subi != null && subi.Length != nz) throw new ArrayLengthException("appendsparsesymmat", "subi,subj,valij");
      if (subj != null && subj.Length != nz) throw new ArrayLengthException("appendsparsesymmat", "subi,subj,valij");
      if (valij != null && valij.Length != nz) throw new ArrayLengthException("appendsparsesymmat", "subi,subj,valij");
      if (subi == null) throw new ArrayLengthException("appendsparsesymmat", "subi");
      if (subj == null) throw new ArrayLengthException("appendsparsesymmat", "subj");
      if (valij == null) throw new ArrayLengthException("appendsparsesymmat", "valij");
      long idx;
      // The index assigned to the new matrix is returned instead of being written to an out
      // parameter.
      handle_res(MSK_XX_appendsparsesymmat(native_task, dim, nz, subi, subj, valij, out idx));
      return idx;
    }

    public void appendsparsesymmatlist(int[] dims, long[] nz, int[] subi, int[] subj, double[] valij, long[] idx)
    {
      // num is the matrix count from dims and nz. The triplet arrays hold every matrix's entries
      // back to back, so each must equal the sum of nz. For example, nz {2,1} needs 3-element
      // subi, subj and valij, and idx needs 2 slots.
      int num = System.Math.Max(dims == null ? 0 : dims.Length, nz == null ? 0 : nz.Length);
      if (dims != null && dims.Length != num) throw new ArrayLengthException("appendsparsesymmatlist", "dims,nz");
      if (nz != null && nz.Length != num) throw new ArrayLengthException("appendsparsesymmatlist", "dims,nz");
      if (dims == null) throw new ArrayLengthException("appendsparsesymmatlist", "dims");
      if (nz == null) throw new ArrayLengthException("appendsparsesymmatlist", "nz");
      long totalnz = 0L;
      foreach (long k in nz) totalnz += k;
      if (subi == null) throw new ArrayLengthException("appendsparsesymmatlist", "subi");
      if (subi.Length != totalnz)
      {
        System.Console.WriteLine("length : {0} / {1}", subi.Length, totalnz);
        throw new ArrayLengthException("appendsparsesymmatlist", "subi");
      }
      if (subj == null) throw new ArrayLengthException("appendsparsesymmatlist", "subj");
      if (subj.Length != totalnz)
      {
        System.Console.WriteLine("length : {0} / {1}", subj.Length, totalnz);
        throw new ArrayLengthException("appendsparsesymmatlist", "subj");
      }
      if (valij == null) throw new ArrayLengthException("appendsparsesymmatlist", "valij");
      if (valij.Length != totalnz)
      {
        System.Console.WriteLine("length : {0} / {1}", valij.Length, totalnz);
        throw new ArrayLengthException("appendsparsesymmatlist", "valij");
      }
      if (idx == null) throw new ArrayLengthException("appendsparsesymmatlist", "idx");
      if (idx.Length != num)
      {
        System.Console.WriteLine("length : {0} / {1}", idx.Length, num);
        throw new ArrayLengthException("appendsparsesymmatlist", "idx");
      }
      handle_res(MSK_XX_appendsparsesymmatlist(native_task, num, dims, nz, subi, subj, valij, idx));
    }
  }
}
