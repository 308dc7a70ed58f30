using System;
using evnerel;

/* The library's start: an environment whose log stream prints, its introduction and its version. */
class Program
{
  static void Main()
  {
    using Env env = new Env();
    env.set_Stream(streamtype.log, new StreamPrinter(true));
    env.echointro(1);
    (int major, int minor, int revision) = Env.getversion();
    Console.WriteLine("Version {0}.{1}.{2}", major, minor, revision);
  }
}
