using System;
using evnerel;

/* The library's start: an environment whose log stream prints, its introduction and its version;
   then a small task and the analysis of its problem. */
class Program
{
  static void Main()
  {
    using Env env = new Env();
    env.set_Stream(streamtype.log, new StreamPrinter(true));
    env.echointro(1);
    (int major, int minor, int revision) = Env.getversion();
    Console.WriteLine("Version {0}.{1}.{2}", major, minor, revision);

    using Task task = new Task(env);
    task.set_Stream(streamtype.log, new StreamPrinter(true));
    task.appendcons(2);
    task.appendvars(3);
    task.putconbound(0, boundkey.up, 0, 4);
    task.putconbound(1, boundkey.lo, 1, 0);
    task.putaij(0, 0, 1);
    task.putaij(0, 1, 2);
    task.putaij(1, 1, 1);
    task.putaij(1, 2, 3);
    task.putcj(2, 1);
    task.analyzeproblem(streamtype.log);
  }
}
