/*
 * Exercises the evnerel Task wrapper with xUnit facts covering model building, every getter,
 * parameters, names, error reporting, output streams and callbacks. Small builds the
 * two-constraint, three-variable problem that most facts start from. S flattens tuple results into
 * one comparable string, and Written captures the LP text that writedatastream produces in memory.
 * Many facts check behaviour through that LP text or through a Collector attached with set_Stream,
 * so a stream or callback must be registered before the call whose output is checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  public class TaskTests
  {
    /* Two constraints, three variables, four entries of A. */
    static Task Small()
    {
      Task t = new Task();
      t.appendcons(2);
      t.appendvars(3);
      // Only the upper bound 4 counts for an up key; the LP output later shows "<= 4". Constraint
      // 1 is ranged over [1,2].
      t.putconbound(0, boundkey.up, 0, 4);
      t.putconbound(1, boundkey.ra, 1, 2);
      // Variables get no bounds here, and they come out fixed at zero ("x1 = 0", fx 3 in
      // analyzeproblem), so that is the default.
      t.putcj(0, 1.5);
      t.putcj(2, -2);
      // The matrix holds row 0 = {col 0: 1, col 2: 3} and row 1 = {col 1: -1, col 2: 2}. Every
      // expected slice and triplet string in the matrix tests is traced from these four entries.
      t.putaij(0, 0, 1);
      t.putaij(0, 2, 3);
      t.putaij(1, 1, -1);
      t.putaij(1, 2, 2);
      return t;
    }

    /* A tuple's items, arrays joined with commas, separated by |. */
    static string S(ITuple t)
    {
      var items = new List<string>();
      // Array items are joined with commas and scalars written directly, both in invariant culture
      // so decimals print with '.'. For example, (2, [0,2], [1,4]) becomes "2|0,2|1,4".
      for (int k = 0; k < t.Length; k++)
        items.Add(t[k] is Array a ? string.Join(",", a.Cast<object>().Select(x => Convert.ToString(x, CultureInfo.InvariantCulture))) : Convert.ToString(t[k], CultureInfo.InvariantCulture));
      return string.Join("|", items);
    }

    static string Written(Task t, dataformat format = dataformat.lp, compresstype compress = compresstype.none)
    {
      MemoryStream m = new MemoryStream();
      // leaveOpen keeps the MemoryStream alive after the writer is disposed, and that disposal
      // flushes the writer before ToArray reads the bytes.
      using (BinaryWriter w = new BinaryWriter(m, Encoding.UTF8, true))
        t.writedatastream(format, compress, w);
      return Encoding.UTF8.GetString(m.ToArray());
    }

    [Fact]
    public void ConstructorsAndDispose()
    {
      using Env env = new Env();
      // Covers each constructor overload, including a null Env and zero size hints. A nonzero
      // Native means a handle exists. Dispose zeroes it, and the second Dispose checks that
      // repeated disposal does not throw.
      foreach (Task t in new[] { new Task(), new Task(env), new Task(3, 4), new Task(env, 3, 4), new Task((Env)null, 0, 0) })
      {
        Assert.NotEqual(0, (long)t.Native);
        Assert.Equal(0, t.getnumvar());
        t.Dispose();
        Assert.Equal(0, (long)t.Native);
        t.Dispose();
      }
    }

    [Fact]
    public void CloneCopiesProblemButNotLinks()
    {
      using Task t = Small();
      t.putconname(1, "r1");
      t.putobjname("cost");
      Collector msg = new Collector();
      t.set_Stream(streamtype.msg, msg);
      using Task c = new Task(t);
      // Identical LP output shows the copy constructor carries the whole problem. The edits that
      // follow show the clone's data is independent of the original.
      Assert.Equal(Written(t), Written(c));
      c.putaij(0, 0, 7);
      c.putconname(1, "other");
      Assert.Equal(1, t.getaij(0, 0));
      Assert.Equal("r1", t.getconname(1));
      // The message stream attached to the original does not travel to the clone, so analyzing the
      // clone writes nothing to msg.
      c.analyzeproblem(streamtype.msg);
      Assert.Equal("", msg.Text.ToString());
      Assert.Null(c.get_Stream(streamtype.msg));
    }

    [Fact]
    public void ConstraintBoundsSingleListAndSlice()
    {
      using Task t = new Task();
      t.appendcons(5);
      // A freshly appended constraint is free with infinite bounds.
      Assert.Equal((boundkey.fr, double.NegativeInfinity, double.PositiveInfinity), t.getconbound(4));
      t.putconbound(0, boundkey.lo, 1, 9);
      // Lists are paired by position: constraint 3 gets up [0,3] and constraint 1 gets fx [2,2].
      t.putconboundlist(new[] { 3, 1 }, new[] { boundkey.up, boundkey.fx }, new[] { 0.0, 2 }, new[] { 3.0, 2 });
      t.putconboundlistconst(new[] { 2 }, boundkey.ra, -1, 1);
      Assert.Equal((boundkey.fx, 2.0, 2.0), t.getconbound(1));
      // Slice ends are exclusive, so (0,5) returns all five constraints in index order.
      var (bk, bl, bu) = t.getconboundslice(0, 5);
      Assert.Equal(new[] { boundkey.lo, boundkey.fx, boundkey.ra, boundkey.up, boundkey.fr }, bk);
      Assert.Equal(new[] { 1.0, 2, -1, 0, double.NegativeInfinity }, bl);
      Assert.Equal(new[] { 9.0, 2, 1, 3, double.PositiveInfinity }, bu);

      // Slice [1,3) covers constraints 1 and 2: constraint 1 becomes lo [5,7] and constraint 2
      // becomes up [6,8]. The next line fixes constraints 3 and 4 at 4.
      t.putconboundslice(1, 3, new[] { boundkey.lo, boundkey.up }, new[] { 5.0, 6 }, new[] { 7.0, 8 });
      t.putconboundsliceconst(3, 5, boundkey.fx, 4, 4);
      double[] lo = new double[4];
      // A null array skips that output. The caller-sized lo array receives the lower bounds of
      // constraints 1 to 4: 5, 6, 4, 4.
      t.getconboundslice(1, 5, null, lo, null);
      Assert.Equal(new[] { 5.0, 6, 4, 4 }, lo);
      t.getconbound(2, out boundkey k, out double l, out double u);
      Assert.Equal((boundkey.up, 6.0, 8.0), (k, l, u));
    }

    [Fact]
    public void VariablesAndObjective()
    {
      using Task t = new Task();
      t.appendvars(4);
      t.getnumvar(out int n);
      Assert.Equal(4, n);
      Assert.Equal(new double[4], t.getc());
      t.putcj(0, 1);
      // Sets c3=4 and c1=2. The slice on the next line covers [2,4) and overwrites c3 with 5,
      // giving 1, 2, 3, 5.
      t.putclist(new[] { 3, 1 }, new[] { 4.0, 2 });
      t.putcslice(2, 4, new[] { 3.0, 5 });
      Assert.Equal(new[] { 1.0, 2, 3, 5 }, t.getc());
      Assert.Equal(5, t.getcj(3));
      // getclist returns values in the order the indices are given.
      Assert.Equal(new[] { 3.0, 1 }, t.getclist(new[] { 2, 0 }));
      t.putcfix(-2.5);
      Assert.Equal(-2.5, t.getcfix());
      Assert.Equal(objsense.minimize, t.getobjsense());
      t.putobjsense(objsense.maximize);
      Assert.Equal(objsense.maximize, t.getobjsense());
      t.putobjname("Kosten€");
      // The length is counted in UTF-8 bytes: six ASCII letters plus three bytes for '€' give 9.
      Assert.Equal(9, t.getobjnamelen());
    }

    [Fact]
    public void MatrixAThroughEveryGetter()
    {
      using Task t = Small();
      t.putaij(1, 0, 5);
      // Writing zero removes the entry just added, so row 1 keeps its two nonzeros. The next line
      // overwrites (0,2) from 3 to 4.
      t.putaij(1, 0, 0);
      t.putaij(0, 2, 4);
      Assert.Equal(4, t.getaij(0, 2));
      Assert.Equal(0, t.getaij(1, 0));
      Assert.Equal("2|0,2|1,4", S(t.getarow(0)));
      Assert.Equal("2|0,1|4,2", S(t.getacol(2)));
      Assert.Equal(2, t.getarownumnz(1));
      Assert.Equal(1, t.getacolnumnz(1));
      // The piece spans rows [0,2) and columns [1,3), holding (0,2), (1,1) and (1,2), which makes
      // 3.
      Assert.Equal(3, t.getapiecenumnz(0, 2, 1, 3));
      Assert.Equal(4, t.getarowslicenumnz(0, 2));
      Assert.Equal(3, t.getacolslicenumnz(1, 3));

      // The row-slice tuple is row starts, row ends, column indices and values. Rows 0 and 1
      // occupy positions [0,2) and [2,4).
      Assert.Equal("0,2|2,4|0,2,1,2|1,4,-1,2", S(t.getarowslice(0, 2)));
      // Column 1 holds row 1 (-1), and column 2 holds row 0 (4) and row 1 (2), so the starts are
      // 0,1 and the ends are 1,3.
      Assert.Equal("0,1|1,3|1,0,1|-1,4,2", S(t.getacolslice(1, 3)));
      // The triplets are (row, column, value) arrays.
      Assert.Equal("1,1|1,2|-1,2", S(t.getarowslicetrip(1, 2)));
      Assert.Equal("0,1|2,2|4,2", S(t.getacolslicetrip(2, 3)));
      Assert.Equal("0,0,1,1|0,2,1,2|1,4,-1,2", S(t.getatrip()));
      int[] subj = new int[4];
      t.getatrip(null, subj, null);
      Assert.Equal(new[] { 0, 2, 1, 2 }, subj);
    }

    [Fact]
    public void TruncationToleranceDropsSmallEntries()
    {
      using Task t = Small();
      Assert.Equal(new[] { 0.0 }, t.getatruncatetol());
      // Once the tolerance is 0.5, entries whose magnitude is at or below it are not stored. The
      // -0.5 at (1,0) leaves row 1 at two nonzeros, and 0.25 at (0,0) removes the existing entry
      // of 1, so row 0 keeps only columns 1 and 2.
      t.putatruncatetol(0.5);
      double[] tol = new double[1];
      t.getatruncatetol(tol);
      Assert.Equal(0.5, tol[0]);
      t.putaij(1, 0, -0.5);
      t.putaij(0, 0, 0.25);
      t.putaij(0, 1, 0.75);
      Assert.Equal("2|1,2|0.75,3", S(t.getarow(0)));
      Assert.Equal(2, t.getarownumnz(1));
    }

    [Fact]
    public void ConstraintNamesAndLookup()
    {
      using Task t = new Task();
      t.appendcons(3);
      t.putconname(0, "balance");
      t.putconname(2, "Grenze€");
      Assert.Equal("Grenze€", t.getconname(2));
      StringBuilder sb = new StringBuilder("old");
      // An unnamed constraint yields an empty name, and the builder is replaced rather than
      // appended to.
      t.getconname(1, sb);
      Assert.Equal("", sb.ToString());
      t.getconnameindex("Grenze€", out int asgn, out int index);
      // asgn 1 means the name was found, and index is its constraint.
      Assert.Equal((1, 2), (asgn, index));
      // A null name removes the name, so the following lookup reports asgn 0.
      t.putconname(2, null);
      t.getconnameindex("Grenze€", out asgn, out index);
      Assert.Equal(0, asgn);
      t.getconnameindex("balance", out asgn, out index);
      Assert.Equal((1, 0), (asgn, index));
    }

    [Fact]
    public void ParametersTypedAndByName()
    {
      using Task t = new Task();
      t.putintparam(iparam.log, 3);
      // 1L << 40 is 1099511627776, the value expected in the LP text.
      t.putlintparam(iparam.mio_seed, 1L << 40);
      t.putdouparam(dparam.upper_obj_cut, 1.25);
      t.putstrparam(sparam.stat_name, "run");
      t.putnaintparam("MSK_IPAR_NUM_THREADS", 4);
      t.putnadouparam("MSK_DPAR_OPTIMIZER_MAX_TIME", 2.5);
      t.putnastrparam("MSK_SPAR_STAT_KEY", "k");
      t.putparam("MSK_IPAR_WRITE_LP_LINE_WIDTH", "80");
      t.putparam("MSK_DPAR_DATA_TOL_X", "1e-9");
      // The LP text echoes each parameter as a "\ NAME = value" comment line, and 1e-9 is printed
      // as 1e-09.
      string lp = Written(t);
      foreach (string s in new[] { "MSK_IPAR_LOG = 3", "MSK_IPAR_MIO_SEED = 1099511627776", "MSK_DPAR_UPPER_OBJ_CUT = 1.25",
                                   "MSK_SPAR_STAT_NAME = run", "MSK_IPAR_NUM_THREADS = 4", "MSK_DPAR_OPTIMIZER_MAX_TIME = 2.5",
                                   "MSK_SPAR_STAT_KEY = k", "MSK_IPAR_WRITE_LP_LINE_WIDTH = 80", "MSK_DPAR_DATA_TOL_X = 1e-09" })
        Assert.Contains("\\ " + s + "\n", lp);

      Assert.Equal(rescode.err_param_name, Assert.Throws<Error>(() => t.putnaintparam("MSK_IPAR_NO_SUCH", 1)).Code);
      // An integer parameter name passed to the double setter throws, and the message names the
      // parameter.
      Error e = Assert.Throws<Error>(() => t.putnadouparam("MSK_IPAR_LOG", 1));
      Assert.Contains("MSK_IPAR_LOG", e.Message);
      Assert.Equal(rescode.err_param_value_str, Assert.Throws<Error>(() => t.putparam("MSK_IPAR_LOG", "1.5")).Code);
      // An iparam value past the enum's range is rejected as an index that is too large.
      Assert.Equal(rescode.err_index_is_too_large, Assert.Throws<Error>(() => t.putintparam((iparam)1000, 1)).Code);
    }

    [Fact]
    public void IndexOutOfRangeRaisesErrorWithMessage()
    {
      using Task t = Small();
      Error e = Assert.Throws<Error>(() => t.putconbound(2, boundkey.fx, 0, 0));
      Assert.Equal(rescode.err_index_is_too_large, e.Code);
      // The message names the method and the index, and gives the valid range half-open.
      Assert.Equal("putconbound: constraint index 2 is out of range [0,2).", e.Message);
      e = Assert.Throws<Error>(() => t.getcj(-1));
      Assert.Equal(rescode.err_index_is_too_small, e.Code);
      Assert.Contains("variable index -1", e.Message);
      Assert.Contains("variable index 7", Assert.Throws<Error>(() => t.putclist(new[] { 1, 7 }, new[] { 1.0, 2 })).Message);
      // A slice ending at 4 exceeds the two constraints, and the message quotes the requested
      // range.
      Assert.Contains("range [1,4)", Assert.Throws<Error>(() => t.getarowslice(1, 4)).Message);
      Assert.Equal(rescode.err_negative_append, Assert.Throws<Error>(() => t.appendvars(-1)).Code);
      // Asking for capacity 1 while two constraints exist fails with err_maxnumcon.
      Assert.Equal(rescode.err_maxnumcon, Assert.Throws<Error>(() => t.putmaxnumcon(1)).Code);
    }

    [Fact]
    public void ResponseHandlerHearsFailureAndItsAnswerCounts()
    {
      using Task t = Small();
      Answer handler = new Answer { Code = rescode.trm_user_callback };
      t.ResponseHandler = handler;
      // The handler's answer replaces the error code, so the failure surfaces as a Warning
      // carrying trm_user_callback. The handler itself saw the original code and message.
      Warning w = Assert.Throws<Warning>(() => t.getaij(5, 0));
      Assert.Equal(rescode.trm_user_callback, w.Code);
      Assert.Equal(rescode.err_index_is_too_large, handler.Heard);
      Assert.Contains("getaij: constraint index 5", handler.Message);

      handler.Code = rescode.ok;
      // Answering ok swallows the failure: the call returns without throwing and constraint 1
      // stays untouched.
      t.putconbound(9, boundkey.fx, 1, 1);
      Assert.Equal((boundkey.ra, 1.0, 2.0), t.getconbound(1));
      t.ResponseHandler = null;
      // Without a handler, the same call throws Error again.
      Assert.Throws<Error>(() => t.putconbound(9, boundkey.fx, 1, 1));
    }

    class Answer : Response
    {
      public rescode Code, Heard;
      public string Message;
      /// <summary>
      /// Records what the task reported and returns Code as the task's answer.
      /// </summary>
      public override rescode responseCB(rescode r, string msg) { Heard = r; Message = msg; return Code; }
    }

    [Fact]
    public void AnalyzeProblemReportsFromData()
    {
      using Task t = Small();
      t.putcfix(0.5);
      Collector msg = new Collector();
      t.set_Stream(streamtype.msg, msg);
      Assert.Same(msg, t.get_Stream(streamtype.msg));
      t.analyzeproblem(streamtype.msg);
      string r = msg.Text.ToString();
      Assert.Contains("Constraints        : 2\n", r);
      Assert.Contains("Variables          : 3\n", r);
      // Small's objective has 1.5 and -2, giving a magnitude range of [1.5, 2]. A's magnitudes run
      // from 1 to 3.
      Assert.Contains("Objective nonzeros : 2, |c| in [1.5, 2], constant 0.5\n", r);
      Assert.Contains("Matrix A nonzeros  : 4, |a| in [1, 3]\n", r);
      Assert.Contains("Constraint bound keys: lo 0, up 1, fx 0, fr 0, ra 1\n", r);
      Assert.Contains("Variable   bound keys: lo 0, up 0, fx 3, fr 0, ra 0\n", r);

      // Detaching the stream sends the next report nowhere, so the cleared collector stays empty.
      t.set_Stream(streamtype.msg, null);
      msg.Text.Clear();
      t.analyzeproblem(streamtype.msg);
      Assert.Equal("", msg.Text.ToString());
    }

    [Fact]
    public void StreamNumberOutOfRangeIsRefused()
    {
      using Task t = Small();
      // Stream numbers 9, -1 and 4 are all refused with err_in_argument. The valid call afterwards
      // shows the refusals leave the task usable.
      foreach (Action a in new Action[] { () => t.analyzeproblem((streamtype)9), () => t.analyzenames((streamtype)(-1), nametype.lp),
                                          () => t.analyzesolution((streamtype)4, soltype.itr) })
      {
        Error e = Assert.Throws<Error>(a);
        Assert.Equal(rescode.err_in_argument, e.Code);
        Assert.Contains("analyze", e.Message);
      }
      Collector msg = new Collector();
      t.set_Stream(streamtype.msg, msg);
      t.analyzeproblem(streamtype.msg);
      Assert.Contains("Constraints        : 2\n", msg.Text.ToString());
    }

    [Fact]
    public void OptServerHostIsKeptAndCleared()
    {
      using Task t = new Task();
      // Only checks that setting the host and clearing it with null do not throw.
      t.putoptserverhost("http://localhost:30080");
      t.putoptserverhost(null);
    }

    [Fact]
    public void AnalyzeNamesChecksTheFormatRules()
    {
      using Task t = new Task();
      t.appendcons(4);
      t.putconname(0, "2nd row");
      t.putconname(1, "ok");
      t.putconname(3, "ok");
      Collector log = new Collector();
      t.set_Stream(streamtype.log, log);
      // Under LP rules "2nd row" is invalid, constraints 1 and 3 share "ok", and constraint 2 is
      // unnamed.
      t.analyzenames(streamtype.log, nametype.lp);
      string r = log.Text.ToString();
      Assert.Contains("Invalid constraint name '2nd row' (constraint 0)", r);
      Assert.Contains("Duplicate constraint name 'ok' (constraints 1 and 3)", r);
      Assert.Contains("Constraints: 3 of 4 named, 1 invalid, 1 duplicate", r);
      log.Text.Clear();
      // Under gen rules the same name passes, but the duplicate is still counted.
      t.analyzenames(streamtype.log, nametype.gen);
      Assert.Contains("3 of 4 named, 0 invalid, 1 duplicate", log.Text.ToString());
    }

    [Fact]
    public void WriteDataStreamWritesLpOnly()
    {
      using Task t = Small();
      t.putobjsense(objsense.maximize);
      t.putconname(0, "cap");
      t.putcfix(1);
      // Variables are written x1 to x3 one-based, and an unnamed constraint gets c plus its
      // one-based number. The ranged constraint prints as "1 <= ... <= 2", and cfix is appended to
      // the objective as a constant.
      Assert.Equal("\\ Written by the evnerel native stand-in.\n" +
                   "maximize\n obj: 1.5 x1 - 2 x3 + 1\nsubject to\n" +
                   " cap: 1 x1 + 3 x3 <= 4\n c2: 1 <= -1 x2 + 2 x3 <= 2\n" +
                   "bounds\n x1 = 0\n x2 = 0\n x3 = 0\nend\n", Written(t));
      // Only the LP format is written: mps throws, and any compression is refused with
      // err_in_argument.
      Assert.Throws<Error>(() => Written(t, dataformat.mps));
      Error e = Assert.Throws<Error>(() => Written(t, dataformat.lp, compresstype.gzip));
      Assert.Equal(rescode.err_in_argument, e.Code);
    }

    [Fact]
    public void CallbacksRegisterAndClear()
    {
      using Task t = Small();
      Steps p = new Steps();
      Info info = new Info();
      // Registering and clearing the integer solution callback must not disturb the progress
      // callback set next.
      t.set_ItgSolutionCallback(new NoSolution());
      t.set_Progress(p);
      t.set_ItgSolutionCallback(null);
      Written(t);
      // Writing reports begin_write and end_write to the progress callback.
      Assert.Equal(new[] { callbackcode.begin_write, callbackcode.end_write }, p.Seen);
      p.Stop = 1;
      // A nonzero progress return aborts the write as a Warning with trm_user_callback.
      Assert.Equal(rescode.trm_user_callback, Assert.Throws<Warning>(() => Written(t)).Code);
      // Clearing ProgressCB stops progress reports, which the empty Seen list confirms.
      t.ProgressCB = null;
      p.Seen.Clear();
      t.set_InfoCallback(info);
      Written(t);
      Assert.Empty(p.Seen);
      // The info callback runs twice during a write, with simPrimalObj at zero each time.
      Assert.Equal(new[] { 0.0, 0.0 }, info.PrimalObj);
      Assert.Equal((169, 28), (info.Ints, info.Longs));
      t.set_InfoCallback(null);
      info.PrimalObj.Clear();
      Written(t);
      // Once cleared, the info callback no longer runs.
      Assert.Empty(info.PrimalObj);
    }

    class Steps : Progress
    {
      public List<callbackcode> Seen = new List<callbackcode>();
      public int Stop;
      /// <summary>
      /// Returns Stop, which is nonzero to ask the task to abort.
      /// </summary>
      public override int progressCB(callbackcode caller) { Seen.Add(caller); return Stop; }
    }

    class Info : DataCallback
    {
      public List<double> PrimalObj = new List<double>();
      public int Ints, Longs;
      public override int callback(callbackcode caller, double[] dinf, int[] iinf, long[] liinf)
      {
        // Reads the primal objective by its dinfitem position, and records the lengths of the two
        // integer arrays.
        PrimalObj.Add(dinf[(int)dinfitem.simPrimalObj]);
        (Ints, Longs) = (iinf.Length, liinf.Length);
        return 0;
      }
    }

    class NoSolution : ItgSolutionCallback
    {
      public override void callback(double[] xx) { }
    }
  }
}
