/*
 * Wraps a native environment handle and exposes its dense and sparse linear-algebra routines,
 * license calls and output streams as managed methods. Methods that take arrays check them against
 * the sizes implied by their integer arguments, throwing ArrayLengthException before any native
 * call, then pass the raw handle to a P/Invoke entry point and hand the returned code to
 * handle_res, which turns error, termination and warning classes into exceptions. Stream handlers
 * sit in a four-slot array and are linked to native code through one shared callback delegate plus
 * one GCHandle per handler. Dispose unlinks them before deleting the environment.
 */
namespace evnerel
{
  using System;
  using System.Runtime.InteropServices;
  using System.Text;

  public sealed class Env : IDisposable
  {
    /// <summary>
    /// Raw environment handle. It stays zero when the object is built with globalenv true, and in
    /// that case set_Stream stores handlers without linking them.
    /// </summary>
    private nint native_env;

    /// <summary>
    /// Signature the native side calls back with: the opaque handle given at link time and a
    /// null-terminated message that _streamCB decodes as UTF-8.
    /// </summary>
    private unsafe delegate void StreamCBType(System.IntPtr handle, byte* msg);
    /// <summary>
    /// Handlers indexed by the integer value of streamtype. Keeping them here holds each attached
    /// handler reachable, because the GCHandle kept for it in strmHandle is weak.
    /// </summary>
    private Stream[] strmCB;
    /// <summary>
    /// One GCHandle per slot, parallel to strmCB. Its IntPtr form is what native code receives at
    /// link time and passes back as the callback's handle argument.
    /// </summary>
    private System.Runtime.InteropServices.GCHandle[] strmHandle;
    /// <summary>
    /// Pins the single _streamCB delegate against collection, so the function pointer given to
    /// native code stays valid while any stream is linked. Dispose frees it only after all four
    /// slots are cleared.
    /// </summary>
    private GCHandle strmFuncHandle;
    /// <summary>
    /// Shared callback for every stream: it turns the handle back into the attached Stream and
    /// forwards the decoded text. Any exception is caught and dropped, so none travels back into
    /// the native caller. A collected or missing target gives null and the message is ignored.
    /// </summary>
    private unsafe static void _streamCB(System.IntPtr handle, byte* msg)
    {
      try {
        Stream s = (Stream)((GCHandle)handle).Target;
        if (s != null) s.streamCB(Utils.UTF8_to_String(msg));
      } catch(System.Exception) { }
    }

    /// <summary>
    /// Raw handle for code that must pass this environment to native calls, as optimizebatch does
    /// with each Task's handle.
    /// </summary>
    public nint Native { get { return native_env; } }

    /* Returns the stream handler attached to an environment stream. */
    public Stream get_Stream(streamtype which)
    {
      // Gives null for a slot that has no handler attached.
      return strmCB[(int)which];
    }

    /* Attaches a stream handler to an environment stream, replacing any previous one. */
    public void set_Stream(streamtype which, Stream s)
    {
      // The enum value is used directly as the array index, so it must fall within the four slots.
      int idx = (int)which;
      // An existing handler is unlinked from native code before its handle is freed, so the native
      // side is never left holding a freed handle. The slot is then cleared.
      if (strmCB[idx] != null)
      {
        MSK_XX_unlinkfuncfromenvstream(native_env, which);
        strmCB[idx] = null;
        strmHandle[idx].Free();
      }

      // Passing null only detaches. Dispose relies on this to empty each slot.
      if (s != null)
      {
        strmCB[idx] = s;
        // A weak handle does not keep the handler alive by itself; the strong reference in strmCB
        // does that.
        strmHandle[idx] = GCHandle.Alloc(s, GCHandleType.Weak);
        // With no native environment (the global case) the handler is only recorded. No link call
        // is made.
        if (native_env != IntPtr.Zero)
          MSK_XX_linkfunctoenvstream(native_env, which, GCHandle.ToIntPtr(strmHandle[idx]), (StreamCBType)strmFuncHandle.Target);
      }
    }

    /// <summary>
    /// Translates a native return code into an exception. It is called after every native call in
    /// this class.
    /// </summary>
    private static void handle_res(rescode res)
    {
      // Left as ok when res is ok, so the switch below is skipped and nothing is thrown.
      rescodetype rc = rescodetype.ok;
      if (res != rescode.ok)
      {
        // The class looked up for res decides the exception type. Its own return code is not
        // checked.
        MSK_XX_getresponseclass(res, out rc);
        // Termination and warning classes both raise Warning. Any other class returns without
        // throwing.
        switch (rc)
        {
          case rescodetype.err:
            throw new Error(res, null);
          case rescodetype.trm:
            throw new Warning(res, null);
          case rescodetype.wrn:
            throw new Warning(res, null);
        }
      }
    }

    /// <summary>
    /// Default: a fresh native environment with no debug file.
    /// </summary>
    public Env() : this(null, false) { }
    /// <summary>
    /// dbgfile is passed as a single-byte string to the native constructor. Null is passed when it
    /// is left unset.
    /// </summary>
    public Env(string dbgfile) : this(dbgfile, false) { }
    /// <summary>
    /// globalenv true skips creating a native environment, so native_env stays zero.
    /// </summary>
    public Env(bool globalenv) : this(null, globalenv) { }

    /// <summary>
    /// The native environment is created first, so a failing create code throws before any stream
    /// state is set up.
    /// </summary>
    public unsafe Env(string dbgfile, bool globalenv)
    {
      native_env = IntPtr.Zero;
      if (!globalenv)
        handle_res(MSK_XX_makeenv(out native_env, dbgfile));

      // One delegate instance serves all streams. It is held through a normal GCHandle for the
      // object's lifetime.
      strmFuncHandle = GCHandle.Alloc(new StreamCBType(_streamCB));
      // Four slots match the four stream types that Dispose clears.
      strmCB = new Stream[4];
      strmHandle = new GCHandle[4];
      // A log handler is attached by default. Replace or remove it through set_Stream.
      set_Stream(streamtype.log, new StreamPrinter(false));
    }

    /* Releases all remaining resources allocated by this EVNEREL environment. */
    public void Dispose()
    {
      // Streams are unlinked and the handles freed on the first call, with a global environment
      // too.
      if (strmFuncHandle.IsAllocated)
      {
        // Each set_Stream call with null unlinks and frees one slot. The shared delegate handle is
        // freed only after all four are done.
        set_Stream(streamtype.log, null);
        set_Stream(streamtype.err, null);
        set_Stream(streamtype.msg, null);
        set_Stream(streamtype.wrn, null);
        strmFuncHandle.Free();
      }
      // The native delete runs on every call and takes the handle by reference.
      MSK_XX_deleteenv(ref native_env);
    }

    /* Adds a scaled vector to another vector. */
    public void axpy(int n,double alpha,double[] x,double[] y)
    {
      // x and y must each hold exactly n entries. For example, with n = 4 and x.Length = 3,
      // "length : 3 / 4" is printed to the console before the throw.
      if (x == null)
        throw new ArrayLengthException("axpy","x");
      if (x != null && !(x.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",x.Length,n);
        throw new ArrayLengthException("axpy","x");
      }

      if (y == null)
        throw new ArrayLengthException("axpy","y");
      if (y != null && !(y.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",y.Length,n);
        throw new ArrayLengthException("axpy","y");
      }

      // The native call works on the caller's arrays themselves. No copies are made here.
      handle_res(MSK_XX_axpy(native_env, n,alpha,x,y)) ;}

    /* Check in all remaining licfeatures. */
    public void checkinall()
      {  handle_res(Env.MSK_XX_checkinall(native_env));}

    /* Checks in a license feature. */
    public void checkinlicense(feature feature)
      {  handle_res(Env.MSK_XX_checkinlicense(native_env, feature));}

    /* Checks out a license feature. */
    public void checkoutlicense(feature feature)
      {  handle_res(Env.MSK_XX_checkoutlicense(native_env, feature));}

    /* Computes a Cholesky factorization of a sparse symmetric matrix. */
    public unsafe void computesparsecholesky(int numthreads,int ordermethod,double tolsingular,int[] anzc,long[] aptrc,int[] asubc,double[] avalc,out int[] perm,out double[] diag,out int[] lnzc,out long[] lptrc,out long lensubnval,out int[] lsubc,out double[] lvalc)
    {
      // n is taken from whichever of anzc and aptrc is non-null and longer. Both must then match
      // it. For example, anzc of 5 with aptrc of 4 gives n = 5, and the combined check throws
      // naming both.
      int n = Math.Max(((anzc == null) ? 0 : anzc.Length),((aptrc == null) ? 0 : aptrc.Length));

      if ((anzc != null && ! (anzc.Length == n)) ||
          (aptrc != null && ! (aptrc.Length == n)))
        throw new ArrayLengthException("computesparsecholesky","anzc,aptrc");

      // Null checks come after the combined length check. With anzc of 5 and aptrc null, n is 5,
      // the combined check passes, and the aptrc null check throws. asubc and avalc are only
      // checked for null, never for length.
      if (anzc == null)
        throw new ArrayLengthException("computesparsecholesky","anzc");
      if (aptrc == null)
        throw new ArrayLengthException("computesparsecholesky","aptrc");
      if (asubc == null)
        throw new ArrayLengthException("computesparsecholesky","asubc");
      if (avalc == null)
        throw new ArrayLengthException("computesparsecholesky","avalc");

      // These receive buffers allocated by the native side. Each is copied into a managed array
      // and then released through MSK_XX_freeenv.
      int* perm_ptr;
      double* diag_ptr;
      int* lnzc_ptr;
      long* lptrc_ptr;
      int* lsubc_ptr;
      double* lvalc_ptr;

      // A non-ok class reported by handle_res throws here, before any buffer is read, so the out
      // arrays are assigned only on success.
      handle_res(MSK_XX_computesparsecholesky(native_env, numthreads,ordermethod,tolsingular,n,anzc,aptrc,asubc,avalc,out perm_ptr,out diag_ptr,out lnzc_ptr,out lptrc_ptr,out lensubnval,out lsubc_ptr,out lvalc_ptr));

      // perm, diag, lnzc and lptrc each hold n entries, the order of the input matrix.
      perm = new int[n];
      for (int i = 0; i < n; ++i) perm[i] = perm_ptr[i];
      MSK_XX_freeenv(native_env, perm_ptr);

      diag = new double[n];
      for (int i = 0; i < n; ++i) diag[i] = diag_ptr[i];
      MSK_XX_freeenv(native_env, diag_ptr);

      lnzc = new int[n];
      for (int i = 0; i < n; ++i) lnzc[i] = lnzc_ptr[i];
      MSK_XX_freeenv(native_env, lnzc_ptr);

      lptrc = new long[n];
      for (int i = 0; i < n; ++i) lptrc[i] = lptrc_ptr[i];
      MSK_XX_freeenv(native_env, lptrc_ptr);

      // lsubc and lvalc are sized by lensubnval, the count the native call returns through an out
      // parameter, not by n.
      lsubc = new int[lensubnval];
      for (int i = 0; i < lensubnval; ++i) lsubc[i] = lsubc_ptr[i];
      MSK_XX_freeenv(native_env, lsubc_ptr);

      lvalc = new double[lensubnval];
      for (int i = 0; i < lensubnval; ++i) lvalc[i] = lvalc_ptr[i];
      // Each buffer is freed right after its copy, and the free must come last, because copying
      // from a freed pointer would read released memory.
      MSK_XX_freeenv(native_env, lvalc_ptr);
    }

    /* Computes a Cholesky factorization of a sparse symmetric matrix. */
    public (int[], double[], int[], long[], long, int[], double[]) computesparsecholesky(int numthreads,int ordermethod,double tolsingular,int[] anzc,long[] aptrc,int[] asubc,double[] avalc)
    {
      int[] perm;
      double[] diag;
      int[] lnzc;
      long[] lptrc;
      long lensubnval;
      int[] lsubc;
      double[] lvalc;
      // Tuple elements come back in the same order as the out parameters: perm, diag, lnzc, lptrc,
      // lensubnval, lsubc, lvalc.
      computesparsecholesky(numthreads,ordermethod,tolsingular,anzc,aptrc,asubc,avalc,out perm,out diag,out lnzc,out lptrc,out lensubnval,out lsubc,out lvalc);
      return (perm, diag, lnzc, lptrc, lensubnval, lsubc, lvalc);
    }

    /*  inner product between vectors x and y  */
    public void dot(int n,double[] x,double[] y,out double xty)
    {
      // Same rule as axpy: both vectors must hold exactly n entries. A wrong length is printed as
      // actual/expected before the throw.
      if (x == null)
        throw new ArrayLengthException("dot","x");
      if (x != null && !(x.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",x.Length,n);
        throw new ArrayLengthException("dot","x");
      }

      if (y == null)
        throw new ArrayLengthException("dot","y");
      if (y != null && !(y.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",y.Length,n);
        throw new ArrayLengthException("dot","y");
      }

      // The native code writes the product into xty.
      handle_res(MSK_XX_dot(native_env, n,x,y,out xty)) ;}
    /*  inner product between vectors x and y  */
    public double dot(int n,double[] x,double[] y)
    {
      // Convenience form that returns the product instead of using an out parameter.
      double xty;
      dot(n,x,y,out xty);
      return xty;
    }

    /* Prints the EVNEREL basic header to the environment stream. The value of
    all parameters must have been retrieved or the value from an optfile read
    before calling this function. */
    public void echointro(int longver)
      {  handle_res(Env.MSK_XX_echointro(native_env, longver));}

    /* Obtains information about the expiry dates of existing EVNEREL license features. Note that the expiry date of a license feature is also given in terms of days. */
    public void expirylicenses(out long expiry)
      {  handle_res(Env.MSK_XX_expirylicenses(native_env, out expiry));}
    /* Obtains information about the expiry dates of existing EVNEREL license features. Note that the expiry date of a license feature is also given in terms of days. */
    public long expirylicenses()
    {
      // Returns the value the native call writes into expiry.
      long expiry;
      handle_res(Env.MSK_XX_expirylicenses(native_env, out expiry));
      return expiry;
    }

    /*  general matrix-matrix multiplication  */
    public void gemm(transpose transa,transpose transb,int m,int n,int k,double alpha,double[] a,double[] b,double beta,double[] c)
    {
      // Lengths are checked against m*k, k*n and m*n whatever the transpose flags are, since
      // transposing does not change the element count. For example, m = 2, n = 3 and k = 4 require
      // 8, 12 and 6 entries.
      if (a == null)
        throw new ArrayLengthException("gemm","a");
      if (a != null && !(a.Length == m * k))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,m * k);
        throw new ArrayLengthException("gemm","a");
      }

      if (b == null)
        throw new ArrayLengthException("gemm","b");
      if (b != null && !(b.Length == k * n))
      {
        Console.WriteLine("length : {0} / {1}",b.Length,k * n);
        throw new ArrayLengthException("gemm","b");
      }

      if (c == null)
        throw new ArrayLengthException("gemm","c");
      if (c != null && !(c.Length == m * n))
      {
        Console.WriteLine("length : {0} / {1}",c.Length,m * n);
        throw new ArrayLengthException("gemm","c");
      }

      // Arguments are passed straight to the native routine, and c is both an input (scaled by
      // beta) and the output.
      handle_res(MSK_XX_gemm(native_env, transa, transb, m, n, k,alpha,a,b,beta,c)) ;}

    /*  general matrix-vector multiplication  */
    public void gemv(transpose transa,int m,int n,double alpha,double[] a,double[] x,double beta,double[] y)
    {
      // The vector lengths swap with the transpose flag. With m = 2 and n = 3, transpose.no needs
      // x of 3 and y of 2; any other value needs x of 2 and y of 3.
      int lenx = (transa == transpose.no) ? n : m;
      int leny = (transa == transpose.no) ? m : n;

      if (a == null)
        throw new ArrayLengthException("gemv","a");
      // The matrix must hold n*m entries in either case.
      if (a != null && !(a.Length == n * m))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * m);
        throw new ArrayLengthException("gemv","a");
      }

      if (x == null)
        throw new ArrayLengthException("gemv","x");
      if (x != null && !(x.Length == lenx))
      {
        Console.WriteLine("length : {0} / {1}",x.Length,lenx);
        throw new ArrayLengthException("gemv","x");
      }

      if (y == null)
        throw new ArrayLengthException("gemv","y");
      if (y != null && !(y.Length == leny))
      {
        Console.WriteLine("length : {0} / {1}",y.Length,leny);
        throw new ArrayLengthException("gemv","y");
      }

      handle_res(MSK_XX_gemv(native_env, transa, m, n,alpha,a,x,beta,y)) ;}

    /* Reads the build info of EVNEREL. */
    public static void getbuildinfo(StringBuilder buildstate,StringBuilder builddate)
    {
      // Fixed 1024-byte buffers receive the two null-terminated strings from native code. This
      // static method needs no environment.
      byte[] tmp_buildstate = new byte[1024];
      byte[] tmp_builddate = new byte[1024];

      handle_res(MSK_XX_getbuildinfo(tmp_buildstate,tmp_builddate));

      // Both builders are cleared before the decoded text is appended, so earlier contents are
      // replaced rather than extended.
      buildstate.Length = 0;
      buildstate.Append(Utils.UTF8_to_String(tmp_buildstate));
      builddate.Length = 0;
      builddate.Append(Utils.UTF8_to_String(tmp_builddate));
    }
    /* Reads the build info of EVNEREL. */
    public static (string, string) getbuildinfo()
    {
      // Same native call as the StringBuilder form, returning both decoded strings as a tuple.
      byte[] tmp_buildstate = new byte[1024];
      byte[] tmp_builddate = new byte[1024];

      handle_res(MSK_XX_getbuildinfo(tmp_buildstate,tmp_builddate));

      return (Utils.UTF8_to_String(tmp_buildstate), Utils.UTF8_to_String(tmp_builddate));
    }

    /* Obtains a description of the response code corresponding to rcode. */
    public static void getcodedesc(rescode code,StringBuilder symname,StringBuilder str)
    {
      // Looks up the symbolic name and text for a code with no environment. Each result is read
      // from a 1024-byte buffer.
      byte[] tmp_symname = new byte[1024];
      byte[] tmp_str = new byte[1024];

      handle_res(MSK_XX_getcodedesc(code,tmp_symname,tmp_str));

      // A failing lookup throws in handle_res before the builders are touched, leaving their old
      // contents in place.
      symname.Length = 0;
      symname.Append(Utils.UTF8_to_String(tmp_symname));
      str.Length = 0;
      str.Append(Utils.UTF8_to_String(tmp_str));
    }
    /* Obtains a description of the response code corresponding to rcode. */
    public static (string, string) getcodedesc(rescode code)
    {
      // Tuple form, giving the symbolic name first and the description second.
      byte[] tmp_symname = new byte[1024];
      byte[] tmp_str = new byte[1024];

      handle_res(MSK_XX_getcodedesc(code,tmp_symname,tmp_str));

      return (Utils.UTF8_to_String(tmp_symname), Utils.UTF8_to_String(tmp_str));
    }

    /* Obtains the version of EVNEREL. */
    public static void getversion(out int major,out int minor,out int revision)
      {  handle_res(Env.MSK_XX_getversion(out major, out minor, out revision));}
    /* Obtains the version of EVNEREL. */
    public static (int, int, int) getversion()
    {
      // Tuple elements are major, minor and revision, in that order.
      int major, minor, revision;
      handle_res(Env.MSK_XX_getversion(out major, out minor, out revision));
      return (major, minor, revision);
    }

    /* Clean up the license system. */
    public static void licensecleanup()
      { handle_res(Env.MSK_XX_licensecleanup());}

    /* Links a file to an env stream. */
    public void linkfiletostream(streamtype whichstream,string filename,int append)
    {
      // filename is required. It is converted to a UTF-8 byte array for the native call, and
      // append is passed through unchanged as an int.
      byte[] tmp_filename = null; 

      if (filename == null)
        throw new ArrayLengthException("linkfiletostream","filename");
      if (filename != null)
        tmp_filename = Utils.String_to_UTF8(filename);


      handle_res(MSK_XX_linkfiletoenvstream(native_env, whichstream, tmp_filename, append));}


    /* Concurrent optimizer that exploits multiple processors: Runs a separate optimizer for each task in an array. */
    public void optimizebatch(bool israce,double maxtime,int numthreads,Task[] task,evnerel.rescode[] trmcode,evnerel.rescode[] rcode)
    {
      // num_tasks is the length of task. trmcode and rcode must each have one entry per task.
      long num_tasks = task == null ? 0 : task.Length; 


      if ((task != null && ! (task.Length == num_tasks)))
        throw new ArrayLengthException("optimizebatch","task");

      if (task == null)
        throw new ArrayLengthException("optimizebatch","task");
      if (task != null && !(task.Length == num_tasks))
        throw new ArrayLengthException("optimizebatch","task");

      // Native code receives the raw handle of each Task, gathered in the same order as the task
      // array. A null element would fail here on the Native read.
      nint[] task_native = new nint[task.Length];
      if (task != null) 
      {
        for (int i = 0; i < task.Length; ++i) task_native[i] = task[i].Native;
      }





      if (trmcode == null)
        throw new ArrayLengthException("optimizebatch","trmcode");
      if (trmcode != null && !(trmcode.Length == num_tasks))
        throw new ArrayLengthException("optimizebatch","trmcode");
      if (rcode == null)
        throw new ArrayLengthException("optimizebatch","rcode");
      if (rcode != null && !(rcode.Length == num_tasks))
        throw new ArrayLengthException("optimizebatch","rcode");

      // israce is passed as 1 or 0. The native call fills trmcode and rcode per task, and only the
      // overall return code goes through handle_res.
      handle_res(MSK_XX_optimizebatch(native_env, (israce) ? 1 : 0,maxtime,numthreads,num_tasks,task_native,trmcode,rcode)) ;}

    /* Concurrent optimizer that exploits multiple processors: Runs a separate optimizer for each task in an array. */
    public (evnerel.rescode[], evnerel.rescode[]) optimizebatch(bool israce,double maxtime,int numthreads,Task[] task)
    {
      // Unlike the first form, this one allocates the two result arrays itself, sized to the task
      // count.
      long num_tasks = task == null ? 0 : task.Length;

      if (task == null)
        throw new ArrayLengthException("optimizebatch","task");

      nint[] task_native = new nint[task.Length];
      for (int i = 0; i < task.Length; ++i) task_native[i] = task[i].Native;

      evnerel.rescode[] trmcode = new evnerel.rescode[num_tasks];
      evnerel.rescode[] rcode = new evnerel.rescode[num_tasks];

      // Per-task codes are returned as data. Only the batch call's own code can throw.
      handle_res(MSK_XX_optimizebatch(native_env, (israce) ? 1 : 0,maxtime,numthreads,num_tasks,task_native,trmcode,rcode));
      return (trmcode, rcode);
    }


    /* Computes the Cholesky factorization of a dense matrix. */
    public void potrf(uplo uplo,int n,double[] a)
    {
      // a must be a full n×n matrix, n*n entries, whichever triangle uplo selects.
      if (a == null)
        throw new ArrayLengthException("potrf","a");
      if (a != null && !(a.Length == n * n))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * n);
        throw new ArrayLengthException("potrf","a");
      }

      handle_res(MSK_XX_potrf(native_env, uplo, n,a)) ;}

    /* Replaces the license code in the license system. */
    public void putlicensecode(int[] code)
    {


      // A non-null code must hold exactly 21 entries. Null skips the check and is passed to the
      // native call as is.
      if (code != null && !(code.Length == 21))
      {
        Console.WriteLine("length : {0} / {1}",code.Length,21);
        throw new ArrayLengthException("putlicensecode","code");
      }

      handle_res(Env.MSK_XX_putlicensecode(native_env, code));}
    /* Enables generation of a debug file for the license manager. */
    public void putlicensedebug(int licdebug)
      {  handle_res(Env.MSK_XX_putlicensedebug(native_env, licdebug));}


    /* Specify where to find the license file. */
    public void putlicensepath(string licensepath)
    {
      // A null path stays null and reaches the native call as a null array. Any other path is
      // converted to UTF-8 bytes.
      byte[] tmp_licensepath = null; 

      if (licensepath != null)
        tmp_licensepath = Utils.String_to_UTF8(licensepath);


      handle_res(MSK_XX_putlicensepath(native_env, tmp_licensepath));}
    /* Determines whether evnerel should wait waiting for a license. */
    public void putlicensewait(int licwait)
      {  handle_res(Env.MSK_XX_putlicensewait(native_env, licwait));}


    /* Resets all expiry warnings for the licenses, so licensewarning callback function will again receive all license expiry warnings. */
    public void resetexpirylicenses()
      {  handle_res(Env.MSK_XX_resetexpirylicenses(native_env));}


    /* Solves a sparse triangular system of linear equations. */
    public void sparsetriangularsolvedense(transpose transposed,int[] lnzc,long[] lptrc,int[] lsubc,double[] lvalc,double[] b)
    {
      // n is the longest of b, lnzc and lptrc, and lensubnval the longer of lsubc and lvalc. For
      // example, b of 4, lnzc of 4 and lptrc of 3 give n = 4, so the combined check below throws
      // naming all three.
      int n = Math.Max(Math.Max(((b == null) ? 0 : b.Length),((lnzc == null) ? 0 : lnzc.Length)),lptrc == null ? 0 : lptrc.Length); 

      long lensubnval = Math.Max(((lsubc == null) ? 0 : lsubc.Length),((lvalc == null) ? 0 : lvalc.Length)); 


      // Combined checks run before the per-array null checks. A mismatch among non-null arrays is
      // reported under the joint name first.
      if ((b != null && ! (b.Length == n)) || 
          (lnzc != null && ! (lnzc.Length == n)) || 
          (lptrc != null && ! (lptrc.Length == n)))
        throw new ArrayLengthException("sparsetriangularsolvedense","b,lnzc,lptrc");

      if (lnzc == null)
        throw new ArrayLengthException("sparsetriangularsolvedense","lnzc");
      if (lnzc != null && !(lnzc.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",lnzc.Length,n);
        throw new ArrayLengthException("sparsetriangularsolvedense","lnzc");
      }

      if (lptrc == null)
        throw new ArrayLengthException("sparsetriangularsolvedense","lptrc");
      if (lptrc != null && !(lptrc.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",lptrc.Length,n);
        throw new ArrayLengthException("sparsetriangularsolvedense","lptrc");
      }



      // lsubc and lvalc must agree in length, since lensubnval is passed on as their shared count.
      if ((lsubc != null && ! (lsubc.Length == lensubnval)) || 
          (lvalc != null && ! (lvalc.Length == lensubnval)))
        throw new ArrayLengthException("sparsetriangularsolvedense","lsubc,lvalc");

      if (lsubc == null)
        throw new ArrayLengthException("sparsetriangularsolvedense","lsubc");
      if (lsubc != null && !(lsubc.Length == lensubnval))
      {
        Console.WriteLine("length : {0} / {1}",lsubc.Length,lensubnval);
        throw new ArrayLengthException("sparsetriangularsolvedense","lsubc");
      }

      if (lvalc == null)
        throw new ArrayLengthException("sparsetriangularsolvedense","lvalc");
      if (lvalc != null && !(lvalc.Length == lensubnval))
      {
        Console.WriteLine("length : {0} / {1}",lvalc.Length,lensubnval);
        throw new ArrayLengthException("sparsetriangularsolvedense","lvalc");
      }


      if (b == null)
        throw new ArrayLengthException("sparsetriangularsolvedense","b");
      if (b != null && !(b.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",b.Length,n);
        throw new ArrayLengthException("sparsetriangularsolvedense","b");
      }


      // b is handed to the native solver, which works on it in place.
      handle_res(MSK_XX_sparsetriangularsolvedense(native_env, transposed, n,lnzc,lptrc,lensubnval,lsubc,lvalc,b)) ;}

    /*  computes eigenvalues and eigenvectors of a symmetric dense matrix  */
    public void syeig(uplo uplo,int n,double[] a,double[] w)
    {


      // a must be n*n entries and w exactly n, one slot per eigenvalue.
      if (a == null)
        throw new ArrayLengthException("syeig","a");
      if (a != null && !(a.Length == n * n))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * n);
        throw new ArrayLengthException("syeig","a");
      }


      if (w == null)
        throw new ArrayLengthException("syeig","w");
      if (w != null && !(w.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",w.Length,n);
        throw new ArrayLengthException("syeig","w");
      }



      // a is passed directly to the native routine, so whatever it writes there stays in the
      // caller's array.
      handle_res(MSK_XX_syeig(native_env, uplo, n,a,w)) ;}
    /*  computes eigenvalues and eigenvectors of a symmetric dense matrix  */
    public double[] syeig(uplo uplo,int n,double[] a)
    {


      if (a == null)
        throw new ArrayLengthException("syeig","a");
      if (a != null && !(a.Length == n * n))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * n);
        throw new ArrayLengthException("syeig","a");
      }


      // This form allocates w itself with n entries, so only a is checked.
      double[] w = new double[n];

      handle_res(MSK_XX_syeig(native_env, uplo, n,a,w)) ;
      return w;}
    /*  computes eigenvalues and eigenvectors of a symmetric dense matrix with divide and conquer method  */
    public void syevd(uplo uplo,int n,double[] a,double[] w)
    {


      // Same size rules as syeig: a holds n*n entries and w holds n.
      if (a == null)
        throw new ArrayLengthException("syevd","a");
      if (a != null && !(a.Length == n * n))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * n);
        throw new ArrayLengthException("syevd","a");
      }


      if (w == null)
        throw new ArrayLengthException("syevd","w");
      if (w != null && !(w.Length == n))
      {
        Console.WriteLine("length : {0} / {1}",w.Length,n);
        throw new ArrayLengthException("syevd","w");
      }



      // Arguments are forwarded unchanged to the native routine.
      handle_res(MSK_XX_syevd(native_env, uplo, n,a,w)) ;}
    /*  computes eigenvalues and eigenvectors of a symmetric dense matrix with divide and conquer method  */
    public double[] syevd(uplo uplo,int n,double[] a)
    {


      if (a == null)
        throw new ArrayLengthException("syevd","a");
      if (a != null && !(a.Length == n * n))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * n);
        throw new ArrayLengthException("syevd","a");
      }


      // Allocates the n-entry w that the other overload takes as an argument.
      double[] w = new double[n];

      handle_res(MSK_XX_syevd(native_env, uplo, n,a,w)) ;
      return w;}

    /*  symmetric rank-k update  */
    public void syrk(uplo uplo,transpose trans,int n,int k,double alpha,double[] a,double beta,double[] c)
    {


      // a is checked against n*k whatever trans is, and c must be a full n×n matrix. For example,
      // n = 3 and k = 2 need 6 and 9 entries.
      if (a == null)
        throw new ArrayLengthException("syrk","a");
      if (a != null && !(a.Length == n * k))
      {
        Console.WriteLine("length : {0} / {1}",a.Length,n * k);
        throw new ArrayLengthException("syrk","a");
      }


      if (c == null)
        throw new ArrayLengthException("syrk","c");
      if (c != null && !(c.Length == n * n))
      {
        Console.WriteLine("length : {0} / {1}",c.Length,n * n);
        throw new ArrayLengthException("syrk","c");
      }



      handle_res(MSK_XX_syrk(native_env, uplo, trans, n, k,alpha,a,beta,c)) ;}

    /// <summary>
    /// Native entry points. Instance wrappers pass native_env first, and the static ones
    /// (getbuildinfo, getcodedesc, getversion, licensecleanup) take no environment.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode MSK_XX_linkfunctoenvstream(System.IntPtr env,
                                                            streamtype whichstream,
                                                            System.IntPtr handle,
                                                            StreamCBType func);

    /// <summary>
    /// This returns a plain int, which set_Stream ignores rather than passing to handle_res.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern int MSK_XX_unlinkfuncfromenvstream(System.IntPtr env,
							        streamtype whichstream);
    /// <summary>
    /// The debug-file name is marshalled as a single-byte string, and the new handle comes back
    /// through env.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode MSK_XX_makeenv(out System.IntPtr env,
						[MarshalAs(UnmanagedType.LPStr)]string usrmemlog);

    /// <summary>
    /// Releases memory the native side allocated for this environment. computesparsecholesky uses
    /// it for each output buffer.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private unsafe static extern void MSK_XX_freeenv(System.IntPtr env, void *mem);

    [DllImport("mosekxx12_0")]
    private static extern rescode MSK_XX_getresponseclass(rescode r,
							out rescodetype rc);

    [DllImport("mosekxx12_0")]
    private static extern rescode MSK_XX_deleteenv(ref System.IntPtr env);

    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_axpy( 
                  System.IntPtr env,
                  int            n,
                  double         alpha,
                  double[]       x,
                  double[]       y);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_checkinall( 
                  System.IntPtr env);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_checkinlicense( 
                  System.IntPtr env,
                  feature        feature);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_checkoutlicense( 
                  System.IntPtr env,
                  feature        feature);


    /// <summary>
    /// Output arrays come back as native pointers rather than managed arrays, which is why the
    /// wrapper copies and frees each one. lensubnval returns the length of lsubc and lvalc.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private unsafe static extern rescode  MSK_XX_computesparsecholesky( 
                  System.IntPtr  env,
                  int            numthreads,
                  int            ordermethod,
                  double         tolsingular,
                  int            n,
                  int[]          anzc,
                  long[]         aptrc,
                  int[]          asubc,
                  double[]       avalc,
                  out int*       perm,
                  out double*    diag,
                  out int*       lnzc,
                  out long*      lptrc,
                  out long       lensubnval,
                  out int*       lsubc,
                  out double*    lvalc);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_dot( 
                  System.IntPtr env,
                  int            n,
                  double[]       x,
                  double[]       y,
                  out double     xty);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_echointro( 
                  System.IntPtr env,
                  int            longver);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_expirylicenses( 
                  System.IntPtr   env,
                  out long       expiry);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_gemm( 
                  System.IntPtr env,
                  transpose      transa,
                  transpose      transb,
                  int            m,
                  int            n,
                  int            k,
                  double         alpha,
                  double[]       a,
                  double[]       b,
                  double         beta,
                  double[]       c);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_gemv( 
                  System.IntPtr env,
                  transpose      transa,
                  int            m,
                  int            n,
                  double         alpha,
                  double[]       a,
                  double[]       x,
                  double         beta,
                  double[]       y);


    /// <summary>
    /// Both buffers are byte arrays filled in place. Callers supply 1024 bytes each.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_getbuildinfo( 
                  byte[]          buildstate,
                  byte[]          builddate);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_getcodedesc( 
                  rescode        code,
                  byte[]          symname,
                  byte[]          str);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_getversion( 
                  out int        major,
                  out int        minor,
                  out int        revision);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_licensecleanup(
                  );


    /// <summary>
    /// The file name travels as a UTF-8 byte array built by the wrapper, not as a marshalled
    /// string.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_linkfiletoenvstream( 
                  System.IntPtr   env,
                  streamtype     whichstream,
                  byte[]          filename,
                  int            append);


    /// <summary>
    /// task carries raw handles, and trmcode and rcode are caller arrays filled by the native side,
    /// one entry per task.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_optimizebatch( 
                  System.IntPtr    env,
                  int             israce,
                  double          maxtime,
                  int             numthreads,
                  long             numtask,
                  System.IntPtr[]   task,
                  rescode[]       trmcode,
                  rescode[]       rcode);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_potrf( 
                  System.IntPtr env,
                  uplo           uplo,
                  int            n,
                  double[]       a);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_putlicensecode( 
                  System.IntPtr env,
                  int[]          code);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_putlicensedebug( 
                  System.IntPtr env,
                  int            licdebug);


    /// <summary>
    /// licensepath may be a null array when the wrapper was given a null string.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_putlicensepath( 
                  System.IntPtr env,
                  byte[]          licensepath);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_putlicensewait( 
                  System.IntPtr env,
                  int            licwait);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_resetexpirylicenses( 
                  System.IntPtr   env);


    /// <summary>
    /// n and lensubnval are the sizes the wrapper derived from its array arguments.
    /// </summary>
    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_sparsetriangularsolvedense( 
                  System.IntPtr env,
                  transpose      transposed,
                  int            n,
                  int[]          lnzc,
                  long[]         lptrc,
                  long           lensubnval,
                  int[]          lsubc,
                  double[]       lvalc,
                  double[]       b);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_syeig( 
                  System.IntPtr env,
                  uplo           uplo,
                  int            n,
                  double[]       a,
                  double[]       w);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_syevd( 
                  System.IntPtr env,
                  uplo           uplo,
                  int            n,
                  double[]       a,
                  double[]       w);


    [DllImport("mosekxx12_0")]
    private static extern rescode  MSK_XX_syrk( 
                  System.IntPtr env,
                  uplo           uplo,
                  transpose      trans,
                  int            n,
                  int            k,
                  double         alpha,
                  double[]       a,
                  double         beta,
                  double[]       c);

  }
}
