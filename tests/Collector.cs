using System.Text;
using evnerel;

// The fusion Debug test redirects the console, which other tests write to.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace evnerel.Tests
{
  /* A stream handler that keeps what it receives. */
  public class Collector : Stream
  {
    public readonly StringBuilder Text = new StringBuilder();
    public override void streamCB(string msg) { Text.Append(msg); }
  }
}
