using System.Text;
using evnerel;

namespace evnerel.Tests
{
  /* A stream handler that keeps what it receives. */
  public class Collector : Stream
  {
    public readonly StringBuilder Text = new StringBuilder();
    public override void streamCB(string msg) { Text.Append(msg); }
  }
}
