/*
 * Exercises the older handle-based API. An EvnerelEnv must be initialised before tasks can be
 * made, and finalizers release native handles. Binding a stream, exit, break, progress or
 * nonlinear handler sets its Env and Task back-references, binding null clears them, and a handler
 * bound to one owner is refused by any other. Nonlinear answers are checked by fetching private
 * delegates through reflection and calling them with unmanaged buffers, as native code would. A
 * CBreak subclass is connected to an Env, has its break function called, and is disconnected.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  /* The older API (EvnerelEnv, EvnerelTask and their handlers) on the older library's stand-in,
     and CBreak on an Env. */
  public class OldApiTests
  {
    /// <summary>
    /// Do-nothing handlers; these tests only bind and unbind them.
    /// </summary>
    class OldStream : EvnerelStream { public override void streamCB(string msg) { } }
    class OldExit : EvnerelExit { public override void ExitCB() { } }
    class OldBreak : EvnerelCBreak { public override void cbreakCB() { } }
    class OldProgress : EvnerelProgress { public override int ProgressCB(callbackkeye caller) { return 0; } }
    class OldNL : EvnerelNL
    {
      /// <summary>
      /// Every out count is zero, so this handler reports an empty structure.
      /// </summary>
      public override void nlgetspCB(out int numgrdobjnz, int[] grdobjsub, int i, out int convali, out int grdconinz,
                                     int[] grdconisub, int yo, int[] ycsub, out int numhesnz, int[] hessubi, int[] hessubj)
      { numgrdobjnz = convali = grdconinz = numhesnz = 0; }
      public override void nlgetvaCB(double[] xx, double yo, double[] yc, out double objval, out int numgrdobjnz,
                                     int[] grdobjsub, double[] grdobjval, int[] subi, double[] conval, int[] grdconptrb,
                                     int[] grdconsub, double[] grdconval, double[] grdlag, out int numhesnz,
                                     int[] hessubi, int[] hessubj, double[] hesval)
      { objval = 0; numgrdobjnz = numhesnz = 0; }
    }

    /* Answers one objective gradient pair and convali 1; shifts each constraint gradient entry. */
    class GradientNL : EvnerelNL
    {
      public int[] RowStarts;
      /// <summary>
      /// Reports two objective gradient entries and sets convali to 1, so the test can see that
      /// value written into native memory.
      /// </summary>
      public override void nlgetspCB(out int numgrdobjnz, int[] grdobjsub, int i, out int convali, out int grdconinz,
                                     int[] grdconisub, int yo, int[] ycsub, out int numhesnz, int[] hessubi, int[] hessubj)
      { numgrdobjnz = 2; convali = 1; grdconinz = numhesnz = 0; }
      public override void nlgetvaCB(double[] xx, double yo, double[] yc, out double objval, out int numgrdobjnz,
                                     int[] grdobjsub, double[] grdobjval, int[] subi, double[] conval, int[] grdconptrb,
                                     int[] grdconsub, double[] grdconval, double[] grdlag, out int numhesnz,
                                     int[] hessubi, int[] hessubj, double[] hesval)
      {
        objval = 0; numgrdobjnz = 2; numhesnz = 0;
        // Copies the row starts the bridge passed during this call, so the test can inspect them
        // afterwards.
        RowStarts = (int[])grdconptrb.Clone();
        grdobjval[0] = 1.5; grdobjval[1] = 2.5;
        // Adds 100 to each index and doubles each value, so the test can tell which native slots
        // received answers.
        for (int k = 0; k < grdconsub.Length; k++) { grdconsub[k] += 100; grdconval[k] *= 2; }
      }
    }

    /// <summary>
    /// Invokes the Finalize declared by the object's own class, which the assertion checks, then
    /// suppresses finalization so the collector does not run it a second time.
    /// </summary>
    static void RunFinalizer(object o)
    {
      MethodInfo fin = o.GetType().GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance);
      Assert.Equal(o.GetType(), fin.DeclaringType);
      fin.Invoke(o, null);
      GC.SuppressFinalize(o);
    }

    /// <summary>
    /// These four helpers copy values into fresh unmanaged blocks of 4 bytes per int and 8 per
    /// double, giving pointers like those native code passes; IntsAt and DoublesAt read n values
    /// back.
    /// </summary>
    static IntPtr Ints(params int[] v) { IntPtr p = Marshal.AllocHGlobal(4 * v.Length); Marshal.Copy(v, 0, p, v.Length); return p; }
    static IntPtr Doubles(params double[] v) { IntPtr p = Marshal.AllocHGlobal(8 * v.Length); Marshal.Copy(v, 0, p, v.Length); return p; }
    static int[] IntsAt(IntPtr p, int n) { int[] v = new int[n]; Marshal.Copy(p, v, 0, n); return v; }
    static double[] DoublesAt(IntPtr p, int n) { double[] v = new double[n]; Marshal.Copy(p, v, 0, n); return v; }

    static EvnerelEnv InitEnv() { EvnerelEnv env = new EvnerelEnv(); env.Init(); return env; }

    [Fact]
    public void EnvInitAndHandlers()
    {
      EvnerelEnv env = new EvnerelEnv();
      // Creating a task before Init fails with err_no_init_env.
      EvnerelError e = Assert.Throws<EvnerelError>(() => new EvnerelTask(env, 0, 0));
      Assert.Equal(reskeye.err_no_init_env, e.Code);
      env.Init();
      // Dropped objects are deleted by their finalizers, which the collector calls.
      EvnerelTask deleted = new EvnerelTask(env, 0, 0);
      // Finalizing a task releases its native handle and zeroes Task.
      RunFinalizer(deleted);
      Assert.Equal(IntPtr.Zero, deleted.Task);

      OldStream log = new OldStream();
      OldExit exit = new OldExit();
      OldBreak brk = new OldBreak();
      env.set_streamCB(streamkeye.log, log);
      env.ExitCB = exit;
      env.CBreakCB = brk;
      Assert.Same(log, env.get_streamCB(streamkeye.log));
      // Binding a handler to an environment sets the handler's Env back-reference.
      Assert.Same(env, log.Env);
      Assert.Same(env, exit.Env);
      Assert.Same(env, brk.Env);

      // Binding null unbinds the previous handler and clears its Env.
      env.set_streamCB(streamkeye.log, null);
      env.ExitCB = null;
      env.CBreakCB = null;
      Assert.Null(env.get_streamCB(streamkeye.log));
      Assert.Null(log.Env);
      Assert.Null(exit.Env);
      Assert.Null(brk.Env);
      RunFinalizer(env);
      Assert.Equal(IntPtr.Zero, env.Env);
    }

    [Fact]
    public void TaskHandlers()
    {
      EvnerelEnv env = InitEnv();
      // The two counts given to the constructor create no constraints or variables; both read back
      // as zero.
      EvnerelTask task = new EvnerelTask(env, 3, 4);
      task.getnumcon(out int numcon);
      task.getnumvar(out int numvar);
      Assert.Equal((0, 0), (numcon, numvar));

      OldStream msg = new OldStream();
      OldProgress progress = new OldProgress();
      OldNL nl = new OldNL();
      task.set_streamCB(streamkeye.msg, msg);
      task.ProgressCB = progress;
      task.NonlinearCB = nl;
      Assert.Same(msg, task.get_streamCB(streamkeye.msg));
      // A handler bound to a task refers both to that task and to the task's environment.
      foreach (EvnerelCallBack h in new EvnerelCallBack[] { msg, progress, nl })
      {
        Assert.Same(task, h.Task);
        Assert.Same(env, h.Env);
      }

      task.set_streamCB(streamkeye.msg, null);
      task.ProgressCB = null;
      task.NonlinearCB = null;
      Assert.Null(task.get_streamCB(streamkeye.msg));
      Assert.Null(task.ProgressCB);
      Assert.Null(task.NonlinearCB);
      foreach (EvnerelCallBack h in new EvnerelCallBack[] { msg, progress, nl })
        Assert.Null(h.Task);
    }

    [Fact]
    public void NonlinearAnswersReachTheNativeBuffers()
    {
      EvnerelEnv env = InitEnv();
      EvnerelTask task = new EvnerelTask(env, 0, 0);
      GradientNL nl = new GradientNL();
      task.NonlinearCB = nl;
      object Field(Type t, string name) => t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(nl);
      // The handler's GCHandle as an IntPtr, passed as each callback's first argument in the way
      // native code would pass it.
      IntPtr handle = GCHandle.ToIntPtr((GCHandle)Field(typeof(EvnerelCallBack), "cb_obj"));
      // The delegates handed to native code; DynamicInvoke calls them like native code, with no
      // for every pointer the callback does not read.
      Delegate getsp = (Delegate)((GCHandle)Field(typeof(EvnerelNL), "cb_nlgetsp")).Target;
      Delegate getva = (Delegate)((GCHandle)Field(typeof(EvnerelNL), "cb_nlgetva")).Target;
      IntPtr no = IntPtr.Zero;

      // Pre-filled with -7 so the assertion shows the callback's convali overwriting it.
      IntPtr convali = Ints(-7);
      Assert.Equal(reskeye.ok, getsp.DynamicInvoke(handle, no, no, 0, convali, no, no, 0, 0, no, 0, no, no, no));
      Assert.Equal(new[] { 1 }, IntsAt(convali, 1));

      // Native rows [0,2) and [5,7), with a gap between them; the objective gradient values alone.
      IntPtr grdobjval = Doubles(0, 0), sub = Ints(10, 11, -1, -1, -1, 12, 13), val = Doubles(1, 2, -1, -1, -1, 3, 4);
      // Row starts (0, 5) and ends (2, 7) describe the gapped layout. The handler sees packed
      // starts 0, 2, 4, and its answers go back to native slots 0, 1, 5 and 6: indices 10..13
      // become 110..113, values 1..4 become 2, 4, 6, 8, and slots 2 to 4 keep -1.
      Assert.Equal(reskeye.ok, getva.DynamicInvoke(handle, no, 0.0, no, no, no, no, grdobjval, 2, no, no, Ints(0, 5), Ints(2, 7),
                                                   sub, val, no, 0, no, no, no, no));
      Assert.Equal(new[] { 0, 2, 4 }, nl.RowStarts);
      Assert.Equal(new[] { 110, 111, -1, -1, -1, 112, 113 }, IntsAt(sub, 7));
      Assert.Equal(new double[] { 2, 4, -1, -1, -1, 6, 8 }, DoublesAt(val, 7));
      Assert.Equal(new[] { 1.5, 2.5 }, DoublesAt(grdobjval, 2));
      task.NonlinearCB = null;
    }

    [Fact]
    public void HandlerBoundElsewhereIsRefusedAndStaysBound()
    {
      EvnerelEnv env1 = InitEnv(), env2 = InitEnv();
      EvnerelTask task = new EvnerelTask(env1, 0, 0);
      OldStream s = new OldStream();
      env1.set_streamCB(streamkeye.log, s);

      // env2 refuses a handler already bound to env1 with err_cs_callback and leaves its own slot
      // empty; unbinding env2's empty slot does not detach the handler from env1.
      EvnerelError e = Assert.Throws<EvnerelError>(() => env2.set_streamCB(streamkeye.msg, s));
      Assert.Equal(reskeye.err_cs_callback, e.Code);
      Assert.Null(env2.get_streamCB(streamkeye.msg));
      env2.set_streamCB(streamkeye.msg, null);
      Assert.Same(env1, s.Env);

      // A handler bound to an environment is bound elsewhere for a task too.
      e = Assert.Throws<EvnerelError>(() => task.set_streamCB(streamkeye.log, s));
      Assert.Equal(reskeye.err_cs_callback, e.Code);
      Assert.Null(task.get_streamCB(streamkeye.log));
      // The refusal leaves the handler with no task back-reference.
      Assert.Null(s.Task);

      env1.set_streamCB(streamkeye.log, null);
      Assert.Null(s.Env);
    }

    /// <summary>
    /// Records the environment it connects to, counts break calls and throws Throw when it is set.
    /// connect and disconnect each call CBreakFunc on the handler's own handle, so Breaks counts
    /// those calls too.
    /// </summary>
    class Breaker : CBreak
    {
      public Env ConnectedTo;
      public bool Disconnected;
      public int Breaks;
      public System.Exception Throw;
      public IntPtr Handle { get { return (IntPtr)cb_obj; } }
      public bool Pinned { get { return cb_obj.IsAllocated; } }
      public override void cbreakCB() { Breaks++; if (Throw != null) throw Throw; }
      /// <summary>
      /// Both start as err_in_argument, so the assertions show that CBreakFunc returned ok at both
      /// points.
      /// </summary>
      public rescode AtConnect = rescode.err_in_argument, AtDisconnect = rescode.err_in_argument;
      public override void connect(Env env) { ConnectedTo = env; AtConnect = CBreakFunc(Handle); }
      public override void disconnect() { Disconnected = true; AtDisconnect = CBreakFunc(Handle); }
    }

    [Fact]
    public void CBreakConnectsToEnvAndDisconnects()
    {
      using Env env = new Env();
      Breaker b = new Breaker();
      // The handle is already valid inside connect: CBreakFunc resolves it there and returns ok.
      b._connect(env);
      Assert.Same(env, b.ConnectedTo);
      Assert.Equal(rescode.ok, b.AtConnect);
      // An Error thrown from cbreakCB becomes that Error's code; any other exception becomes
      // err_api_internal.
      b.Throw = new Error(rescode.trm_user_callback, null);
      Assert.Equal(rescode.trm_user_callback, b.CBreakFunc(b.Handle));
      b.Throw = new InvalidOperationException();
      Assert.Equal(rescode.err_api_internal, b.CBreakFunc(b.Handle));
      // One call during connect plus the two direct calls.
      Assert.Equal(3, b.Breaks);

      b.Throw = null;
      // The handle still resolves inside disconnect, giving ok on the fourth call, and is freed
      // afterwards, so Pinned turns false.
      b._disconnect();
      Assert.True(b.Disconnected);
      Assert.Equal(rescode.ok, b.AtDisconnect);
      Assert.Equal(4, b.Breaks);
      Assert.False(b.Pinned);
    }
  }
}
