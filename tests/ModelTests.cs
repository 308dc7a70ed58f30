/*
 * Checks that settings, a log handler and the break flag given to a Model take effect on the Task
 * it owns. It does this by writing that task as LP text into memory and inspecting either the text
 * or the exception the write raises.
 */
using System.IO;
using System.Text;
using evnerel;
using evnerel.fusion;
using Xunit;

namespace evnerel.Tests
{
  public class ModelTests
  {
    static string Written(evnerel.Task t)
    {
      MemoryStream m = new MemoryStream();
      // Disposing the writer flushes its bytes into m before ToArray reads them; the final true
      // leaves m open.
      using (BinaryWriter w = new BinaryWriter(m, Encoding.UTF8, true))
        t.writedatastream(dataformat.lp, compresstype.none, w);
      return Encoding.UTF8.GetString(m.ToArray());
    }

    [Fact]
    public void SetParameterReachesTheModelTask()
    {
      using Model M = new Model();
      Parameters.SetParameter(M, "numThreads", 3);
      // A whole-valued double is accepted for an integer parameter and is written as 2, not 2.0.
      Parameters.SetParameter(M, "logIntpnt", 2.0);
      Parameters.SetParameter(M, "optimizerMaxTime", 2.5);
      string lp = Written(M.Task);
      Assert.Contains("\\ MSK_IPAR_NUM_THREADS = 3\n", lp);
      Assert.Contains("\\ MSK_IPAR_LOG_INTPNT = 2\n", lp);
      Assert.Contains("\\ MSK_DPAR_OPTIMIZER_MAX_TIME = 2.5\n", lp);
    }

    [Fact]
    public void SetParameterRefusesBadValuesAndNames()
    {
      using Model M = new Model();
      Assert.Throws<ParameterError>(() => Parameters.SetParameter(M, "numThreads", -1));
      Assert.Throws<ParameterError>(() => Parameters.SetParameter(M, "numThreads", 2.5));
      Assert.Throws<ParameterError>(() => Parameters.SetParameter(M, "noSuchSetting", 1));
      Assert.Throws<ParameterError>(() => Parameters.SetParameter(M, "noSuchSetting", 1.0));
      Assert.Throws<ParameterError>(() => Parameters.SetParameter(M, "dataFileName", 1));
      Assert.Throws<ParameterError>(() => Parameters.SetParameter(M, "dataFileName", 1.0));
      // Refused calls leave nothing behind: no thread-count line reaches the written text.
      Assert.DoesNotContain("MSK_IPAR_NUM_THREADS", Written(M.Task));
    }

    [Fact]
    public void TaskLogReachesTheLogHandler()
    {
      using Model M = new Model();
      // This first run happens before any handler is set, so only the second run's output can land
      // in log.
      M.Task.analyzeproblem(streamtype.log);
      StringWriter log = new StringWriter();
      M.SetLogHandler(log);
      M.Task.analyzeproblem(streamtype.log);
      Assert.Contains("Problem analysis", log.ToString());
    }

    [Fact]
    public void BreakFlagStopsTheModelTask()
    {
      using Model M = new Model();
      M.BreakCb.BreakFlag(true);
      // While the flag is set, writing stops with a Warning carrying trm_user_callback; clearing
      // the flag lets the next write finish.
      Assert.Equal(rescode.trm_user_callback, Assert.Throws<Warning>(() => Written(M.Task)).Code);
      M.BreakCb.BreakFlag(false);
      Written(M.Task);
    }
  }
}
