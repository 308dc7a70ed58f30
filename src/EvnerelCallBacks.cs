using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;


namespace evnerel
{

  // EvnerelError is thrown when an error occurs in the underlying Evnerel library
  public class EvnerelError : EvnerelException
    {
      public EvnerelError(reskeye _code) : base(_code)
	    {
	    }
    }

  // EvnerelWarning is thrown when a warning occurs in a callback in the underlying Evnerel library
  public class EvnerelWarning : EvnerelException
    {
      public EvnerelWarning(reskeye _code) : base(_code)
	    {
	    }
    }

  // Base class for a Evnerel callback object
  public abstract class EvnerelCallBack
  {
    private EvnerelEnv  _env;
    private EvnerelTask _task;
    protected bool   cb_obj_used;
    protected GCHandle cb_obj;

    public EvnerelEnv Env  {
      get {return _env;}
    }

    public EvnerelTask  Task {
      get {return _task;}
    }

    public EvnerelCallBack()
	  {
	    _env = null;
	    _task = null;
	    cb_obj_used = false;
	  }

    /// <summary>
    /// Binds this object to one task and its environment, and allocates the GCHandle whose IntPtr
    /// is passed to native code as the callback handle. A second bind without unfixself (to a task
    /// or an environment), or a null task, throws err_cs_callback. Any earlier handle is freed
    /// first so it is not leaked.
    /// </summary>
    protected void fixself(EvnerelTask task)
    {
      if ((_env != null) ||
	  (task == null))
	throw new EvnerelError(reskeye.err_cs_callback);
      _task = task;
      _env = task.Env;
      if (cb_obj_used) cb_obj.Free();
      cb_obj = GCHandle.Alloc(this);
      cb_obj_used = true;
    }

    /// <summary>
    /// Same as the task overload, but only the environment is set. This is used by callbacks
    /// registered on the environment, not on a task.
    /// </summary>
    protected void fixself(EvnerelEnv env)
    {
      if ((_env != null) ||
	  (env == null))
	throw new EvnerelError(reskeye.err_cs_callback);
      _env  = env;
      if (cb_obj_used) cb_obj.Free();
      cb_obj = GCHandle.Alloc(this);
      cb_obj_used = true;
    }

    /// <summary>
    /// Clears both bindings and releases the GCHandle. cb_obj_used guards against freeing the
    /// handle twice.
    /// </summary>
    protected void unfixself()
    {
      _task = null;
      _env = null;
      if (cb_obj_used)  cb_obj.Free();
      cb_obj_used = false;
    }

    public virtual void Finalize()
    {
      if (cb_obj_used)
	cb_obj.Free();
    }


  }

  // Base class for a Evnerel stream object
  public abstract class EvnerelStream : EvnerelCallBack
  {
    private streamkeye wstrm;
    private GCHandle cb_fun;
    // Evnerel stream callback function type
    private delegate reskeye StreamCallBackType(System.IntPtr handle,string msg);

    // Managed wrappers to native functions
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern reskeye MSK_linkfunctotaskstream(System.IntPtr task,
							   streamkeye whichstream,
							   System.IntPtr handle,
							   StreamCallBackType func);
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern reskeye MSK_linkfunctoenvstream(System.IntPtr env,
							  streamkeye whichstream,
							  System.IntPtr handle,
							  StreamCallBackType func);
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern int MSK_unlinkfuncfromtaskstream(System.IntPtr task,
							   streamkeye whichstream);
    
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern int MSK_unlinkfuncfromenvstream(System.IntPtr env,
							   streamkeye whichstream);

    // Callback method. Receives callback and passes it on to the EvnerelStream object 
    // referred to by handle.
    private static reskeye _streamCB(System.IntPtr handle,string msg)
    {
      reskeye code = reskeye.ok;
      try
	{
	  EvnerelStream sc = (EvnerelStream)((GCHandle)handle).Target;
	  sc.streamCB(msg);
	}
      catch (EvnerelException e)
	{
	  code = e.Code;
	}
      catch (System.Exception) // Must not let an exception pass back to native code
	{
	  code = reskeye.err_cs_internal;
	}
      return code;
    }

    // Callback method called when Evnerel is writing data.
    // One should override this function to provide the user's callback.
    public abstract void streamCB(string msg);
    
    // Base constructor 
    protected EvnerelStream() : base()
    {
    }

    // Connect to a task stream
    public virtual void connect(EvnerelTask task,streamkeye whichstream)
    {
      // All derived classes must call this before calling their own connect()
      // before the actual connect
    }

    /// <summary>
    /// Calls the user-overridable connect first, then binds and registers the native callback.
    /// </summary>
    public virtual void _connect(EvnerelTask task,streamkeye whichstream)
    {
      connect(task,whichstream);
      // Can be called by derived classes after connect()

      // fixself throws err_cs_callback if this object is already bound, so a stream
      // object can be connected to only one task or environment at a time.
      fixself(task);
      wstrm = whichstream;
      // The delegate is held in a GCHandle so the garbage collector cannot reclaim it while native
      // code still holds the function pointer made from it. The handle is freed in _disconnect,
      // after the stream is unlinked.
      cb_fun = GCHandle.Alloc(new StreamCallBackType(_streamCB));
      MSK_linkfunctotaskstream(Task.Task,whichstream,(IntPtr)cb_obj,(StreamCallBackType)cb_fun.Target);
    }

    public virtual void connect(EvnerelEnv env,streamkeye whichstream)
    {
      // All derived classes must call this before calling their own connect()
      // before the actual connect
    }

    public virtual void _connect(EvnerelEnv env,streamkeye whichstream)
    {
      connect(env,whichstream);
      // Can be called by derived classes after connect()

      // fixself throws if an environment is already bound. The object must be disconnected before
      // it is connected again.
      fixself(env);
      wstrm = whichstream;
      cb_fun = GCHandle.Alloc(new StreamCallBackType(_streamCB));
      MSK_linkfunctoenvstream(Env.Env,whichstream,(IntPtr)cb_obj,(StreamCallBackType)cb_fun.Target);
    }

    public virtual void disconnect()
    {
      // All derived classes must call this before calling their own disconnect
      // after the actual connect
    }
    public virtual void _disconnect()
    {
      // The native side is unlinked first, then the handles are freed. This order keeps native
      // code from calling through a freed handle.
      if (Task != null)
	MSK_unlinkfuncfromtaskstream(Task.Task,wstrm);
      else if (Env != null)
	MSK_unlinkfuncfromenvstream(Env.Env,wstrm);
      unfixself();
      cb_fun.Free();
      disconnect();
      // Can be called by derived classes before disconnect()
    }

  }

  // Base class for a Evnerel progress callback object
  public abstract class EvnerelProgress : EvnerelCallBack
  {
    private bool   cb_fun_used;
    private GCHandle cb_fun;
    // Evnerel progress callback function type
    private delegate int ProgressCallBackType(System.IntPtr task,
					       System.IntPtr handle,
					       callbackkeye caller);

    // Managed wrappers to native functions
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern int MSK_putcallbackfunc(System.IntPtr task,
					   ProgressCallBackType cb,
					   System.IntPtr handle);

    // Callback method. Receives callback and passes it on to the EvnerelProgress object 
    // referred to by handle.
    private static int _progress(System.IntPtr task,
				 System.IntPtr handle,
			         callbackkeye caller)
    {
      int flag = 0;
      System.Console.WriteLine("_progress called...");
      try
	{
	  EvnerelProgress pc = (EvnerelProgress) ((GCHandle)handle).Target;
	  flag = pc.ProgressCB(caller);
	}
      catch (EvnerelException) // Exceptions are not passed from native methods.
	{
	  flag = 1;  // return error code 
	}
      catch (System.Exception) 
	{
	  flag = 1;  // return error code 
	}
      return flag;
    }

    // Callback method called at various points by Evnerel.
    // One should override this function to provide the user's callback.
    public abstract int ProgressCB(callbackkeye caller);

    // Base constructor 
    protected EvnerelProgress() : base()
    {
      cb_fun_used = false;
    }

    // Connect to a task 
    public virtual void connect(EvnerelTask task)
    {
      // All derived classes must call this before calling their own connect()
      // before the actual connect
    }

    public virtual void _connect(EvnerelTask task)
    {
      // Can be called by derived classes after connect()
      connect(task);
      fixself(task);
      // The delegate is kept alive by the GCHandle for as long as the native side holds the
      // function pointer.
      cb_fun = GCHandle.Alloc(new ProgressCallBackType(_progress));
      cb_fun_used = true;
      System.Console.WriteLine("progress::connect, task   = {0}",Task.Task);
      System.Console.WriteLine("progress::connect, cb_fun = {0}",(IntPtr)cb_fun);
      System.Console.WriteLine("progress::connect, cb_obj = {0}",(IntPtr)cb_obj);
      MSK_putcallbackfunc(Task.Task,
			 (ProgressCallBackType)cb_fun.Target,
			 (IntPtr)cb_obj);
    }

    public virtual void disconnect()
    {
      // All derived classes must call this before calling their own disconnect
      // after the actual connect
    }
    public virtual void _disconnect()
    {
      // Passing a null function and a zero handle clears the native registration before the
      // managed handles are freed.
      MSK_putcallbackfunc(Task.Task,null,(IntPtr)0);
      unfixself();
      if (cb_fun_used)
	cb_fun.Free();
      cb_fun_used = false;
      disconnect();     // Can be called by derived classes before disconnect()
    }

  }

  // Base class for a Evnerel exit callback object
  public abstract class EvnerelExit : EvnerelCallBack
  {
    private bool   cb_fun_used;
    private GCHandle cb_fun;
    // Evnerel exit callback function type
    private delegate void ExitHandlerType(System.IntPtr handle);

    // Managed wrappers to native functions
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern reskeye MSK_putexitfunc(System.IntPtr env,
						 ExitHandlerType cb,
						 System.IntPtr handle);

    // Callback method. Receives callback and passes it on to the EvnerelExit object 
    // referred to by handle.
    private static void _exitmethod(System.IntPtr handle)
    {
      System.Console.WriteLine("EvnerelExit, begin");
      try
	{
	  EvnerelExit es = (EvnerelExit) ((GCHandle)handle).Target;
	  es.ExitCB();
	}
      catch (EvnerelException e) 
	{
	  System.Console.WriteLine(e);
	}
      catch (System.Exception e) 
	{
	  System.Console.WriteLine(e);
	}
    }

    // Callback method called when Evnerel exits.
    // One should override this function to provide the user's callback.
    public abstract void ExitCB();

    // Base constructor 
    protected EvnerelExit() : base()
    {
      cb_fun_used = false;
    }

    // Connect 
    public virtual void connect(EvnerelEnv env)
    {
      // All derived classes must call this before calling their own connect()
      // before the actual connect
    }

    public virtual void _connect(EvnerelEnv env)
    {
      // Can be called by derived classes after connect()
      connect(env);
      fixself(env);
      cb_fun = GCHandle.Alloc(new ExitHandlerType(_exitmethod));
      cb_fun_used = true;
      // The exit function is registered on the environment with the object handle, so _exitmethod
      // can find this object again.
      MSK_putexitfunc(env.Env,(ExitHandlerType)cb_fun.Target,(IntPtr)cb_obj);

      System.Console.WriteLine("Connecting Exit");
    }

    public virtual void disconnect()
    {
      // All derived classes must call this before calling their own disconnect
      // after the actual connect
    }
    public virtual void _disconnect()
    {
      // Clears the native registration before unfixself, because Env is still needed for the call.
      MSK_putexitfunc(Env.Env,null,(IntPtr)0);
      unfixself();
      if (cb_fun_used)
	cb_fun.Free();
      cb_fun_used = false;
      disconnect();     // Can be called by derived classes before disconnect()
    }
  }

  // Base class for a Evnerel NL callback object
  public abstract class EvnerelNL : EvnerelCallBack
  {
    private bool   cb_nlgetsp_used, cb_nlgetva_used;
    private GCHandle cb_nlgetsp, cb_nlgetva;

    // Evnerel NL callback function types
    private delegate reskeye nlgetspType (System.IntPtr nlhandle,
				   System.IntPtr numgrdobjnz,
				   System.IntPtr grdobjsub,
				   int           i,
				   System.IntPtr convali,
				   System.IntPtr grdconinz,
				   System.IntPtr grdconisub,
				   int           yo,
				   int           numycnz,
				   System.IntPtr ycsub,
				   int           maxnumhesnz,
				   System.IntPtr numhesnz,
				   System.IntPtr hessubi,
				   System.IntPtr hessubj
 );


    private delegate reskeye nlgetvaType (System.IntPtr nlhandle,
				   System.IntPtr xx,
				   double      yo,
				   System.IntPtr yc,
				   System.IntPtr objval,
				   System.IntPtr numgrdobjnz,
				   System.IntPtr  grdobjsub,
				   System.IntPtr  grdobjval,
				   int         numi,
				   System.IntPtr subi,
				   System.IntPtr conval,
				   System.IntPtr grdconptrb,
				   System.IntPtr grdconptre,
				   System.IntPtr grdconsub,
				   System.IntPtr  grdconval,
				   System.IntPtr  grdlag,
				   int         maxnumhesnz,
				   System.IntPtr numhesnz,
				   System.IntPtr hessubi,
				   System.IntPtr hessubj,
				   System.IntPtr hesval);

    // Managed wrappers to native functions
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern reskeye MSK_putnlfunc(System.IntPtr task,System.IntPtr nlhandle,
					nlgetspType nlgetsp, nlgetvaType nlgetva);


    // Callback method. Receives callback and passes it on to the EvnerelNL object 
    // referred to by handle.
    private static unsafe reskeye _nlgetsp (System.IntPtr nlhandle,
				     System.IntPtr __numgrdobjnz,
				     System.IntPtr __grdobjsub,
				     int           i,
				     System.IntPtr __convali,
				     System.IntPtr __grdconinz,
				     System.IntPtr __grdconisub,
				     int           yo,
				     int           numycnz,
				     System.IntPtr __ycsub,
				     int           maxnumhesnz,
				     System.IntPtr __numhesnz,
				     System.IntPtr __hessubi,
				     System.IntPtr __hessubj
				     )
    {
      reskeye code = reskeye.ok;
      EvnerelNL  sc = (EvnerelNL) ((GCHandle)nlhandle).Target;
      int[] hessubi, hessubj, grdobjsub, grdconisub, ycsub;    
      int numgrdobjnz, convali, grdconinz, numhesnz; 

      int* numgrdobjnzP, pgrdobjsub;
	int* convaliP;
	int* pgrdconisub;
	int* grdconinzP;
	int* ycsubP;
	int* numhesnzP;
	int* phessubi;
	int* phessubj;

      try
	{
	  numgrdobjnzP = (int*) __numgrdobjnz;
	  pgrdobjsub   = (int*) __grdobjsub;
	  convaliP     = (int*) __convali;
	  pgrdconisub  = (int*) __grdconisub;
	  grdconinzP   = (int*) __grdconinz;
	  ycsubP       = (int*) __ycsub;
	  numhesnzP    = (int*) __numhesnz;
	  phessubi     = (int*) __hessubi;
	  phessubj     = (int*) __hessubj;
	  grdobjsub = null;
	  grdconisub = null;
	  ycsub = null;
	  hessubi = null;
	  hessubj = null;
	  // ycsub is copied only when numycnz is positive. With zero it stays null, and the user
	  // callback receives null.
	  if (numycnz > 0)
	    {
	      ycsub = new int [numycnz];
	      Marshal.Copy((IntPtr)ycsubP,ycsub,0,numycnz);
	    }
	  if ((pgrdobjsub  != null) || 
	      (pgrdconisub != null) || 
	      (phessubi    != null) || 
	      (phessubj    != null) 
	      )
	    {
	      sc.nlgetspCB(out numgrdobjnz,null,i,out convali,out grdconinz,null,yo,ycsub,out numhesnz,null,null);
	      // An array is allocated only when native code supplied a destination pointer and the
	      // count is positive. Otherwise it stays null.
	      if ((pgrdobjsub != null) && (numgrdobjnz > 0))
		grdobjsub = new int[numgrdobjnz];
	      if ((pgrdconisub != null) && (grdconinz > 0))
		grdconisub = new int[grdconinz];
	      if ((phessubi != null) && (numhesnz > 0))
		hessubi = new int[numhesnz];
	      if ((phessubj != null) && (numhesnz > 0))
		hessubj = new int[numhesnz];
	    }

	  if (code == reskeye.ok)
	    {
	      sc.nlgetspCB(out numgrdobjnz,grdobjsub,i,
			   out convali,
			   out grdconinz,grdconisub,
			   yo,ycsub,
			   out numhesnz,hessubi,hessubj);
	      if (code == reskeye.ok)
		{
		  // Each copy-back uses the managed array's length, which is the count from the first
		  // pass. The user callback must not report a larger count in the second pass.
		  if ((pgrdobjsub != null) && (numgrdobjnz > 0))
		    Marshal.Copy(grdobjsub,0,(IntPtr)pgrdobjsub,grdobjsub.Length);
		  if ((pgrdconisub != null) && (grdconinz > 0))
		    Marshal.Copy(grdconisub,0,(IntPtr)pgrdconisub,grdconisub.Length);
		  if ((phessubi != null) && (numhesnz > 0))
		    Marshal.Copy(hessubi,0,(IntPtr)phessubi,hessubi.Length);
		  if ((phessubj != null) && (numhesnz > 0))
		    Marshal.Copy(hessubj,0,(IntPtr)phessubj,hessubj.Length);
		  // Counts are written back only through non-null pointers, since native code may not ask
		  // for them.
		  if (numgrdobjnzP != null)
		    *numgrdobjnzP = numgrdobjnz;
		  if (numhesnzP != null)
		    *numhesnzP = numhesnz;
		  if (grdconinzP != null)
		    *grdconinzP   = grdconinz;
		  if (convaliP != null)
		    *convaliP     = convali;
		}
	    }
	}
      catch (EvnerelException e) 
	{
	  code = e.Code;  // Send back exception
	}
      catch (System.Exception) 
	{
	  code = reskeye.err_cs_internal;  // Send back exception
	}

      return code;
    }
 
    /// <summary>
    /// Builds managed copies of the native inputs. The user callback fills managed outputs, and the
    /// results are copied back through the non-null native pointers. Array sizes come from the
    /// task's variable and constraint counts.
    /// </summary>
    private static unsafe reskeye _nlgetva (System.IntPtr nlhandle,
					    System.IntPtr __xx,
					    double      yo,
					    System.IntPtr __yc,
					    System.IntPtr __objval,
					    System.IntPtr __numgrdobjnz,
					    System.IntPtr __grdobjsub,
					    System.IntPtr __grdobjval,
					    int         numi,
					    System.IntPtr __subi,
					    System.IntPtr __conval,
					    System.IntPtr __grdconptrb,
					    System.IntPtr __grdconptre,
					    System.IntPtr __grdconsub,
					    System.IntPtr __grdconval,
					    System.IntPtr __grdlag,
					    int         maxnumhesnz,
					    System.IntPtr __numhesnz,
					    System.IntPtr __hessubi,
					    System.IntPtr __hessubj,
					    System.IntPtr __hesval
					   )
    {
      reskeye code = reskeye.ok;
      EvnerelNL  sc = (EvnerelNL) ((GCHandle)nlhandle).Target;
      double* xxP, ycP, objvalP, grdobjval, conval, grdconval, grdlag, hesval;
      int* subi, grdconptrb, grdconptre, grdconsub, grdobjsub;
      int *numgrdobjnzP;
      int *numhesnzP;
      int* hessubi, hessubj;      
      int numgrdobjnz,numvar,numcon,numhesnz,sizegrdcon;
      double objval;
      double[] xx, yc, rgrdobjval, rconval, rgrdconval, rgrdlag, rhesval;
      int[] rsubi, rgrdconptrb, rgrdconptre, rgrdconsub, rgrdobjsub, rhessubi, rhessubj;
      int i,j,grdconinz,convali;

      try
	{
	  xxP    = (double*) __xx;
	  ycP    = (double*) __yc;
	  objvalP = (double*) __objval;
	  numgrdobjnzP = (int*) __numgrdobjnz;
	  grdobjsub = ( int*) __grdobjsub;
	  grdobjval = (double*) __grdobjval;
	  subi   = (int*) __subi;
	  conval = (double*) __conval;
	  grdconptrb = (int*) __grdconptrb;
	  grdconptre = (int*) __grdconptre;
	  grdconsub  = (int*) __grdconsub;
	  grdconval  = (double*) __grdconval;
	  grdlag     = (double *) __grdlag;
	  numhesnzP = (int*) __numhesnz;
	  hessubi   = (int*) __hessubi;
	  hessubj   = (int*) __hessubj;
	  hesval    = (double*) __hesval;

	  numgrdobjnz = 0;
	  numhesnz = 0;
	  convali = 0;
	  grdconinz = 0;

	  objval = 0;
	  yc = null;
	  xx = null;
	  rconval = null;
	  rgrdconval = null;
	  rgrdlag = null;
	  rgrdconsub = null;
	  rsubi = null;
	  rgrdconptrb = null;
	  rgrdconptre = null;
	  rgrdobjsub = null;
	  rgrdobjval = null;
	  rhesval = null;
	  rhessubi = null;
	  rhessubj = null;
	  // numcon and numvar give the lengths of the xx and yc copies. The native arrays must hold at
	  // least this many elements.
	  sc.Task.getnumcon(out numcon);
	  sc.Task.getnumvar(out numvar);

	  if (xxP != null)
	    {
	      xx = new double[numvar];
	      Marshal.Copy((IntPtr)xxP,xx,0,numvar);
	    }
	  if (ycP != null) 
	    {
	      yc = new double[numcon];
	      Marshal.Copy((IntPtr)ycP,yc,0,numcon);
	    }
	  // The structure callback is called only to learn numgrdobjnz, so the objective gradient
	  // arrays can be sized. Its other outputs are not used here.
	  if ((numgrdobjnzP != null) || 
	      (grdobjsub != null) || 
	      (grdobjval != null) || 
	      (hessubi   != null) || 
	      (hessubj   != null) || 
	      (hesval    != null)) 
	    sc.nlgetspCB(out numgrdobjnz,null,0,out convali,out grdconinz,null,(yo != 0)?1:0, null,out numhesnz,null,null);
	  if (grdobjsub != null)
	    rgrdobjsub = new int [numgrdobjnz];
	  if (grdobjval != null)
	    rgrdobjval = new double [numgrdobjnz];
	  if (numi > 0)
	    {
	      if (subi != null)
		{
		  rsubi = new int [numi];
		  Marshal.Copy((IntPtr)subi,rsubi,0,numi);
		}
	      if (conval != null)
		{
		  rconval = new double[numi];
		  Marshal.Copy((IntPtr)conval,rconval,0,numi);
		}
	      // Each native row i occupies [grdconptrb[i], grdconptre[i]) and may have gaps between
	      // rows. The rows are packed into contiguous managed arrays. For example, with ptrb {0,5}
	      // and ptre {3,7}, the sizes are 3 and 2, sizegrdcon is 5, and rows start at 0 and 3 in
	      // the managed arrays.
	      if ((grdconptrb != null) && 
		  (grdconptre != null) && 
		  (grdconsub  != null) && 
		  (grdconval  != null))
		{
		  rgrdconptrb = new int[numi+1];
		  sizegrdcon = 0;
		  for (i = 0; i < numi; i++)
		    sizegrdcon += grdconptre[i]-grdconptrb[i];
		  // Element numi is the packed total; the loop sets entries 0 to numi-1 to packed offsets.
		  rgrdconptrb[numi] = sizegrdcon;
		  rgrdconsub = new int[sizegrdcon];
		  rgrdconval = new double[sizegrdcon];
		  for (i = 0, j = 0; i < numi; i++)
		    {
		      int size = grdconptre[i]-grdconptrb[i];
		      Marshal.Copy((IntPtr)(grdconsub + grdconptrb[i]),
				   rgrdconsub,j,size);
		      Marshal.Copy((IntPtr)(grdconval + grdconptrb[i]),
				   rgrdconval,j,size);
		      rgrdconptrb[i] = j;
		      j += size;
		    }
		}
	    }
	  if (grdlag != null)
	    rgrdlag = new double [numvar];
	  // Hessian buffers are sized to maxnumhesnz, the capacity native code gives. Only numhesnz
	  // entries are copied back.
	  if (maxnumhesnz > 0)
	    {
	      if (hessubi != null)
		rhessubi = new int[maxnumhesnz];
	      if (hessubj != null)
		rhessubj = new int[maxnumhesnz];
	      if (hesval != null)
		rhesval = new double[maxnumhesnz];
	    }

	  sc.nlgetvaCB(xx,yo,yc,out objval,
		       out numgrdobjnz,rgrdobjsub,rgrdobjval,
		       rsubi,rconval,rgrdconptrb,rgrdconsub,rgrdconval,rgrdlag,
		       out numhesnz,rhessubi,rhessubj,rhesval);

	  if (objvalP != null)
	    *objvalP = objval;
	  if (numgrdobjnzP != null)
	    *numgrdobjnzP = numgrdobjnz;
	  if (numhesnzP != null)
	    *numhesnzP = numhesnz;
	  if ((grdobjsub != null) && (rgrdobjsub != null))
	    Marshal.Copy(rgrdobjsub,0,(IntPtr)grdobjsub,rgrdobjsub.Length);
	  if ((grdobjval != null) && (rgrdobjval != null))
	    Marshal.Copy(rgrdobjval,0,(IntPtr)grdobjval,rgrdobjval.Length);
	  // Each packed row goes back to where it was read from, grdconptrb[i] in the native arrays.
	  for (i = 0, j = 0; (rgrdconsub != null) && (i < numi); i++)
	    {
	      int size = grdconptre[i]-grdconptrb[i];
	      Marshal.Copy(rgrdconsub,j,(IntPtr)(grdconsub + grdconptrb[i]),size);
	      Marshal.Copy(rgrdconval,j,(IntPtr)(grdconval + grdconptrb[i]),size);
	      j += size;
	    }
	  if ((conval != null) && (rconval != null))
	    Marshal.Copy(rconval,0,(IntPtr)conval,rconval.Length);
	  if ((grdlag != null) && (rgrdlag != null))
	    Marshal.Copy(rgrdlag,0,(IntPtr)grdlag,rgrdlag.Length);
	  // Copies numhesnz entries, not the array length, so the user callback's reported count
	  // decides how much of the native buffer is written.
	  if ((hessubi != null) && (rhessubi != null))
	    Marshal.Copy(rhessubi,0,(IntPtr)hessubi,numhesnz);
	  if ((hessubj != null) && (rhessubj != null))
	    Marshal.Copy(rhessubj,0,(IntPtr)hessubj,numhesnz);
	  if ((hesval != null) && (rhesval != null))
	    Marshal.Copy(rhesval,0,(IntPtr)hesval,numhesnz);
	}
      catch (EvnerelException e)
	{
	  code = e.Code;  // Send back exception
	}
      catch (System.Exception e)
	{
	  System.Console.WriteLine(e);
	  code = reskeye.err_cs_internal;  // Send back exception
	}

      return code;
    }

    // Callback methods called from Evnerel.
    // One should override these functions to provide the user's callbacks.
    public abstract void nlgetspCB(out int   numgrdobjnz, int[] grdobjsub,
				   int            i, 
				   out int   convali, 
				   out int grdconinz, int[] grdconisub,
				   int            yo, int[]   ycsub,
				   out int   numhesnz, int[] hessubi, int[]  hessubj);

    public abstract void nlgetvaCB(double[] xx,
				   double       yo,
				   double[]     yc,
				   out double   objval,
				   out int      numgrdobjnz, 
				   int[]        grdobjsub, double[] grdobjval, 
				   int[] subi, double[] conval, int[] grdconptrb, int[] grdconsub, double[] grdconval,
				   double[]  grdlag,
				   out int      numhesnz, int[] hessubi, int[] hessubj, double[] hesval);

    // Base constructor 
    protected EvnerelNL() : base()
    {
      cb_nlgetsp_used = false;
      cb_nlgetva_used = false;
    }

    // Connect to a task 
    public virtual void connect(EvnerelTask task)
    {
      // All derived classes must call this before calling their own connect()
      // before the actual connect
    }

    public virtual void _connect(EvnerelTask task)
    {
      // Can be called by derived classes after connect()
      connect(task);
      // Both delegates are pinned by GCHandles and registered together with the object handle. The
      // native side calls _nlgetsp and _nlgetva with that handle.
      fixself(task);
      cb_nlgetsp = GCHandle.Alloc(new nlgetspType(_nlgetsp));
      cb_nlgetva = GCHandle.Alloc(new nlgetvaType(_nlgetva));
      cb_nlgetsp_used = true;
      cb_nlgetva_used = true;
      MSK_putnlfunc(Task.Task,
		   (IntPtr)cb_obj,
		   (nlgetspType)cb_nlgetsp.Target,
		   (nlgetvaType)cb_nlgetva.Target);
    }

    public virtual void disconnect()
    {
      // All derived classes must call this before calling their own disconnect
      // after the actual connect
    }
    public virtual void _disconnect()
    {
      // Clears the native NL functions before the delegate handles are freed.
      MSK_putnlfunc(Task.Task,(IntPtr)0,null,null);
      unfixself();
      if (cb_nlgetsp_used)
	cb_nlgetsp.Free();
      if (cb_nlgetva_used)
	cb_nlgetva.Free();
      cb_nlgetsp_used = false;
      cb_nlgetva_used = false;
      disconnect();     // Can be called by derived classes before disconnect()
    }



  }

  // Base class for Evnerel CBreak callback object
  public abstract class EvnerelCBreak : EvnerelCallBack
  {
    private bool   cb_fun_used;
    private GCHandle cb_fun;
    // Evnerel CBreak callback function type
    private delegate reskeye cbreakType(System.IntPtr handle);

    // Managed wrappers to native functions
    [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
    private static extern reskeye MSK_putctrlcfunc(System.IntPtr env,cbreakType ctrlcfunc,System.IntPtr handle);

    // Callback method. Receives callback and passes it on to the EvnerelCBreak object 
    // referred to by handle.
    private reskeye _cbreak(System.IntPtr handle)
    {
      reskeye code = reskeye.ok;
      try
	{
	  EvnerelCBreak es = (EvnerelCBreak) ((GCHandle)handle).Target;
	  es.cbreakCB();
	}
      catch (EvnerelException e) // Exceptions are not passed from native methods.
	{
	  code = e.Code;  // Send back exception
	}
      catch (System.Exception) 
	{
	  code = reskeye.err_cs_internal;  // Send back error
	}
      return code;
    }

    // Callback method called when CBreak.
    // One should override this function to provide the user's callback.
    public abstract void cbreakCB();

    // Base constructor 
    protected EvnerelCBreak() : base()
    {
      cb_fun_used = false;
    }

    // Connect 
    public virtual void connect(EvnerelEnv env)
    {
      // All derived classes must call this before calling their own connect()
      // before the actual connect
    }

    public virtual void _connect(EvnerelEnv env)
    {
      // Can be called by derived classes after connect()
      connect(env);
      fixself(env);
      cb_fun = GCHandle.Alloc(new cbreakType(_cbreak));
      cb_fun_used = true;
      // The function and the object handle are registered on the environment. Both GCHandles must
      // stay allocated until _disconnect clears the registration.
      MSK_putctrlcfunc(env.Env,(cbreakType)cb_fun.Target,(IntPtr)cb_obj);
    }

    public virtual void disconnect()
    {
      // All derived classes must call this before calling their own disconnect
      // after the actual connect
    }
    public virtual void _disconnect()
    {
      // Clears the native registration first, then releases the handles.
      MSK_putctrlcfunc(Env.Env,null,(IntPtr)0);
      unfixself();
      if (cb_fun_used)
	cb_fun.Free();
      cb_fun_used = false;
      disconnect();     // Can be called by derived classes before disconnect()
    }
  }


  // EvnerelEnv class.
  public sealed class EvnerelEnv
    {

      private IntPtr    _env;
      private EvnerelCBreak    cbreakCB;
      private EvnerelExit      exitCB;
      private EvnerelStream[]  strmCB;

      // Managed wrappers to native functions
      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_makeenv(out IntPtr env, 
						    IntPtr usrmalloc,
						    IntPtr usrfree,
						    IntPtr usrmemlog);
      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_deleteenv(ref IntPtr env);

      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_initenv(IntPtr env);

      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern unsafe reskeye MSK_getresponseclass(IntPtr env,
								   reskeye r,
								   restpekeye *rc);
      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_echointro(IntPtr env,
						      int longver);

      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern unsafe reskeye MSK_getsymbcondim(IntPtr env,int *num,int *maxlen);


      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_checkversion(IntPtr env,
						 int major,
						 int minor,
						 int build,
						 int revision);
      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_iparvaltosymnam(IntPtr env,
							   partpekeye whichparam,
							   iparkeye whichvalue,
							   StringBuilder symbolicname);

      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_linkfiletoenvstream(IntPtr env,
							      int whichstream,
							      string filename,
							      int append);
      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_putdllpath(IntPtr env,
						     string dllpath);

      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_putlicensedefaults(IntPtr env,
							     string  licensefile,
							     int[]   licensebuf,
							     int  licwait,
							     int licdebug);

      [DllImport("evnerel3_1",CharSet=CharSet.Ansi)]
	private static extern reskeye MSK_putcpudefaults(IntPtr env,
							 int cputype,
							 int sizel1,
							 int sizel2);
      // Public Methods
      public void Init()
      {
	reskeye code = MSK_initenv(_env);
	if (code != reskeye.ok)
	  throw new EvnerelError(code);
      }

      // Constructor and Destructor
      public EvnerelEnv()
	{
	  reskeye code = MSK_makeenv(out _env,
				       (IntPtr)0,
				       (IntPtr)0,
				       (IntPtr)0);
	  if (code != reskeye.ok)
	    throw new EvnerelError(code);
	  // One slot per stream kind, indexed by the streamkeye value cast to int. A value outside 0
	  // to 3 throws IndexOutOfRangeException.
	  strmCB   = new EvnerelStream [(int)dimconkeye.stream_max];
	  cbreakCB = null;
	  exitCB   = null;
	}

      // Destructor
      ~EvnerelEnv()
      {
	MSK_deleteenv(ref _env);
      }

    // Get and set methods for callback objects.

    // Add a stream. Remember to use the set option with "new_stream(x)".
    // (set_streamCB(x,new_stream(x));

    public EvnerelStream get_streamCB(streamkeye which)
    {
      return strmCB[(int) which];
    }

    /// <summary>
    /// The old stream is disconnected before the new one is connected. Passing null just removes
    /// the current stream. Reusing a stream object that is still bound elsewhere throws from
    /// fixself, and the slot is left empty.
    /// </summary>
    public void set_streamCB(streamkeye which, EvnerelStream s)
    {
      // Disconnect old stream (if any)
      if (strmCB [(int) which] != null)
	strmCB[(int) which]._disconnect();

      strmCB[(int) which] = null;

      // Connect new stream (if any)
      if (s != null)
	s._connect(this,which);
      strmCB[(int) which] = s;
    }

    public EvnerelExit ExitCB
      {
	get { return exitCB; }
	// The old exit callback is disconnected, and the new one is connected before it is stored, so
	// a refused one is not kept. null clears it.
	set {
	  // Disconnect old exit callback (if any)
	  if (exitCB != null)
	    exitCB._disconnect();

	  exitCB = null;

	  // Connect new exit callback (if any)
	  if (value != null)
	    value._connect(this);
	  exitCB = value;
	}
      }

    public EvnerelCBreak CBreakCB
      {
	get {return cbreakCB;}
	// Same order as ExitCB: disconnect the old callback, connect the new one if it is not null,
	// then store it.
	set {
	  // Disconnect old cbreak callback (if any)
	  if (cbreakCB != null)
	    cbreakCB._disconnect();

	  cbreakCB = null;

	  // Connect new cbreak callback (if any)
	  if (value != null)
	    value._connect(this);
	  cbreakCB = value;
	}
      }

    public IntPtr Env {
      get {return _env;}
    }
  }
}
