using System;
using evnerel;

/* The library's start: an environment whose log stream prints, its introduction and its version;
   then a small task and the analysis of its problem, and a solution put into it and read back. */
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

    task.putsolution(soltype.bas, null, null, null, new[] { 5.0, 4 }, new[] { 3.0, 1, 1 }, null, null, null, null, null, null);
    Console.WriteLine("Primal objective {0}", task.getprimalobj(soltype.bas));
    Console.WriteLine("Constraint violations {0}", string.Join(" ", task.getpviolcon(soltype.bas, new[] { 0, 1 })));
  }
}
