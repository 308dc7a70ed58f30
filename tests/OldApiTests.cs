using System;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  /* The older API (EvnerelEnv, EvnerelTask and their handlers) on the older library's stand-in,
     and CBreak on an Env. */
  public class OldApiTests
  {
    class OldStream : EvnerelStream { public override void streamCB(string msg) { } }
    class OldExit : EvnerelExit { public override void ExitCB() { } }
    class OldBreak : EvnerelCBreak { public override void cbreakCB() { } }
    class OldProgress : EvnerelProgress { public override int ProgressCB(callbackkeye caller) { return 0; } }
    class OldNL : EvnerelNL
    {
      public override void nlgetspCB(out int numgrdobjnz, int[] grdobjsub, int i, out int convali, out int grdconinz,
                                     int[] grdconisub, int yo, int[] ycsub, out int numhesnz, int[] hessubi, int[] hessubj)
      { numgrdobjnz = convali = grdconinz = numhesnz = 0; }
      public override void nlgetvaCB(double[] xx, double yo, double[] yc, out double objval, out int numgrdobjnz,
                                     int[] grdobjsub, double[] grdobjval, int[] subi, double[] conval, int[] grdconptrb,
                                     int[] grdconsub, double[] grdconval, double[] grdlag, out int numhesnz,
                                     int[] hessubi, int[] hessubj, double[] hesval)
      { objval = 0; numgrdobjnz = numhesnz = 0; }
    }

    static EvnerelEnv InitEnv() { EvnerelEnv env = new EvnerelEnv(); env.Init(); return env; }

    [Fact]
    public void EnvInitAndHandlers()
    {
      EvnerelEnv env = new EvnerelEnv();
      EvnerelError e = Assert.Throws<EvnerelError>(() => new EvnerelTask(env, 0, 0));
      Assert.Equal(reskeye.err_no_init_env, e.Code);
      env.Init();
      new EvnerelTask(env, 0, 0).Finalize();

      OldStream log = new OldStream();
      OldExit exit = new OldExit();
      OldBreak brk = new OldBreak();
      env.set_streamCB(streamkeye.log, log);
      env.ExitCB = exit;
      env.CBreakCB = brk;
      Assert.Same(log, env.get_streamCB(streamkeye.log));
      Assert.Same(env, log.Env);
      Assert.Same(env, exit.Env);
      Assert.Same(env, brk.Env);

      env.set_streamCB(streamkeye.log, null);
      env.ExitCB = null;
      env.CBreakCB = null;
      Assert.Null(env.get_streamCB(streamkeye.log));
      Assert.Null(log.Env);
      Assert.Null(exit.Env);
      Assert.Null(brk.Env);
      env.Finalize();
    }

    [Fact]
    public void TaskHandlers()
    {
      EvnerelEnv env = InitEnv();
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
      task.Finalize();
      env.Finalize();
    }

    [Fact]
    public void HandlerBoundElsewhereIsRefusedAndStaysBound()
    {
      EvnerelEnv env1 = InitEnv(), env2 = InitEnv();
      EvnerelTask task = new EvnerelTask(env1, 0, 0);
      OldStream s = new OldStream();
      env1.set_streamCB(streamkeye.log, s);

      EvnerelError e = Assert.Throws<EvnerelError>(() => env2.set_streamCB(streamkeye.msg, s));
      Assert.Equal(reskeye.err_cs_callback, e.Code);
      Assert.Null(env2.get_streamCB(streamkeye.msg));
      env2.set_streamCB(streamkeye.msg, null);
      Assert.Same(env1, s.Env);

      // A handler bound to an environment is bound elsewhere for a task too.
      e = Assert.Throws<EvnerelError>(() => task.set_streamCB(streamkeye.log, s));
      Assert.Equal(reskeye.err_cs_callback, e.Code);
      Assert.Null(task.get_streamCB(streamkeye.log));
      Assert.Null(s.Task);

      env1.set_streamCB(streamkeye.log, null);
      Assert.Null(s.Env);
      task.Finalize();
      env1.Finalize();
      env2.Finalize();
    }

    class Breaker : CBreak
    {
      public Env ConnectedTo;
      public bool Disconnected;
      public int Breaks;
      public System.Exception Throw;
      public IntPtr Handle { get { return (IntPtr)cb_obj; } }
      public bool Pinned { get { return cb_obj.IsAllocated; } }
      public override void cbreakCB() { Breaks++; if (Throw != null) throw Throw; }
      public override void connect(Env env) { ConnectedTo = env; }
      public override void disconnect() { Disconnected = true; }
    }

    [Fact]
    public void CBreakConnectsToEnvAndDisconnects()
    {
      using Env env = new Env();
      Breaker b = new Breaker();
      b._connect(env);
      Assert.Same(env, b.ConnectedTo);
      Assert.Equal(rescode.ok, b.CBreakFunc(b.Handle));
      b.Throw = new Error(rescode.trm_user_callback, null);
      Assert.Equal(rescode.trm_user_callback, b.CBreakFunc(b.Handle));
      b.Throw = new InvalidOperationException();
      Assert.Equal(rescode.err_api_internal, b.CBreakFunc(b.Handle));
      Assert.Equal(3, b.Breaks);

      b._disconnect();
      Assert.True(b.Disconnected);
      Assert.False(b.Pinned);
    }
  }
}
