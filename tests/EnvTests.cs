/*
 * Tests Env by opening and disposing environments, pointing its log and error streams at a
 * Collector or a file, and reading static version and result-code data. They also check how
 * private handle_res maps result codes to exceptions, and how the licence calls fail while keeping
 * the settings they were given. Each test makes its own Env and Collector, so the only thing
 * shared between tests is the process-wide native state.
 */
using System;
using System.IO;
using System.Reflection;
using evnerel;
using Xunit;

namespace evnerel.Tests
{
  public class EnvTests
  {
    [Fact]
    public void PrivateAndGlobalEnvironments()
    {
      Env env = new Env();
      // A private environment must own a nonzero native handle, and Dispose must set it back to
      // zero.
      Assert.NotEqual(0, (long)env.Native);
      env.Dispose();
      Assert.Equal(0, (long)env.Native);

      // Env(true) is expected to have no native handle but still to come with a StreamPrinter on
      // its log stream.
      Env global = new Env(true);
      Assert.Equal(0, (long)global.Native);
      Assert.IsType<StreamPrinter>(global.get_Stream(streamtype.log));
      global.Dispose();
    }

    [Fact]
    public void LogStreamReceivesIntroduction()
    {
      using Env env = new Env();
      Collector log = new Collector();
      // get_Stream must hand back the very Collector registered here, not a wrapper.
      env.set_Stream(streamtype.log, log);
      Assert.Same(log, env.get_Stream(streamtype.log));
      env.echointro(1);
      Assert.Contains("stand-in", log.Text.ToString());

      // Setting the stream to null detaches it, so after clearing the collector the next echointro
      // must leave it empty.
      env.set_Stream(streamtype.log, null);
      log.Text.Clear();
      env.echointro(0);
      Assert.Equal("", log.Text.ToString());
    }

    [Fact]
    public void FileLinkedToStreamAppendsOrTruncates()
    {
      string path = Path.GetTempFileName();
      using (Env env = new Env())
      {
        // The last argument picks the file mode: 0 truncates and 1 appends. Trace: after 0 the
        // file holds one intro, after 1 it holds two, and relinking with 0 brings it back to one.
        env.linkfiletostream(streamtype.log, path, 0);
        env.echointro(0);
        string once = File.ReadAllText(path);
        Assert.Contains("stand-in", once);
        env.linkfiletostream(streamtype.log, path, 1);
        env.echointro(0);
        Assert.Equal(once + once, File.ReadAllText(path));
        env.linkfiletostream(streamtype.log, path, 0);
        env.echointro(0);
        Assert.Equal(once, File.ReadAllText(path));
        // A path inside a directory that does not exist makes the link fail with Error.
        Assert.Throws<Error>(() => env.linkfiletostream(streamtype.log, "/nonexistent/dir/log.txt", 0));
      }
      File.Delete(path);
    }

    [Fact]
    public void StreamNumberOutOfRangeIsRefused()
    {
      using Env env = new Env();
      Collector err = new Collector();
      env.set_Stream(streamtype.err, err);
      // Licence settings are stored first so that the later failing checkout can be checked for
      // them in the error text.
      env.putlicensewait(1);
      env.putlicensedebug(1);
      // Stream number 4 is outside streamtype. The call must raise err_in_argument and write a
      // message naming the function and the number to the err stream.
      Error e = Assert.Throws<Error>(() => env.linkfiletostream((streamtype)4, Path.GetTempFileName(), 0));
      Assert.Equal(rescode.err_in_argument, e.Code);
      Assert.Contains("linkfiletoenvstream: stream 4", err.Text.ToString());
      Assert.Throws<Error>(() => env.checkoutlicense(feature.pts));
      Assert.Contains("wait 1, debug 1", err.Text.ToString());
    }

    [Fact]
    public void VersionBuildInfoAndCodeDescriptions()
    {
      Assert.Equal((12, 0, 0), Env.getversion());
      Assert.Equal("stand-in", Env.getbuildinfo().Item1);
      // For every defined rescode, the symbol is "MSK_RES_" plus the upper-cased enum name
      // (rescode.ok gives "MSK_RES_OK"), and the description is not empty. An undefined value such
      // as 77777 raises Error.
      foreach (rescode code in Enum.GetValues(typeof(rescode)))
      {
        (string sym, string text) = Env.getcodedesc(code);
        Assert.Equal("MSK_RES_" + code.ToString().ToUpperInvariant(), sym);
        Assert.NotEmpty(text);
      }
      Error e = Assert.Throws<Error>(() => Env.getcodedesc((rescode)77777));
      Assert.Equal(rescode.err_in_argument, e.Code);
    }

    static void HandleRes(rescode r)
    {
      // handle_res is private, so it is called by reflection. Rethrowing the inner exception lets
      // Assert.Throws see the Error or Warning itself instead of TargetInvocationException.
      MethodInfo m = typeof(Env).GetMethod("handle_res", BindingFlags.NonPublic | BindingFlags.Static);
      try { m.Invoke(null, new object[] { r }); }
      catch (TargetInvocationException e) { throw e.InnerException; }
    }

    [Fact]
    public void ResponseClassSelectsException()
    {
      // ok raises nothing, an err_ code raises Error and a trm_ code raises Warning, each carrying
      // the code. The undefined value 500 also gives a Warning.
      HandleRes(rescode.ok);
      Assert.Equal(rescode.err_api_internal, Assert.Throws<Error>(() => HandleRes(rescode.err_api_internal)).Code);
      Assert.Equal(rescode.trm_user_callback, Assert.Throws<Warning>(() => HandleRes(rescode.trm_user_callback)).Code);
      Assert.Throws<Warning>(() => HandleRes((rescode)500));
    }

    [Fact]
    public void LicencesAreRefusedAndSettingsStored()
    {
      using Env env = new Env();
      Collector err = new Collector();
      env.set_Stream(streamtype.err, err);
      env.putlicensepath("/opt/lic/here.lic");
      env.putlicensewait(1);
      env.putlicensedebug(1);
      // The licence code must hold exactly 21 ints; a 3-element array is refused before anything
      // is stored.
      env.putlicensecode(new int[21]);
      Assert.Throws<ArrayLengthException>(() => env.putlicensecode(new int[3]));

      Error e = Assert.Throws<Error>(() => env.checkoutlicense(feature.pts));
      Assert.Equal(rescode.err_license, e.Code);
      // The refusal text echoes every stored setting. For the code it only says "code given", not
      // the values.
      Assert.Contains("path /opt/lic/here.lic, wait 1, debug 1, code given", err.Text.ToString());
      Assert.Equal(rescode.err_license, Assert.Throws<Error>(() => env.expirylicenses()).Code);

      // Check-in, reset and cleanup must succeed even though no checkout ever succeeded.
      env.checkinlicense(feature.pts);
      env.checkinall();
      env.resetexpirylicenses();
      Env.licensecleanup();
    }
  }
}
