using System;

namespace evnerel.fusion
{
  /// <summary>
  ///  Used internally to forward streams to the Model.WriteStream.
  /// </summary>
  class LogWr : evnerel.Stream {
    BaseModel m;
    public LogWr(BaseModel m_) { m=m_; }
    /// <summary>
    /// Every log message from the solver goes to the owning model's WriteStream.
    /// </summary>
    public override void streamCB(string msg) { m.WriteStream(msg); }
  }

  /// <summary>
  ///  Used internally to forward callback from EVNEREL.
  /// </summary>
  class BreakCallback : evnerel.Progress {
    bool breaksolve = false;
    public BreakCallback() { }
    public void BreakFlag(bool f) { breaksolve = f; }
    /// <summary>
    /// Returning 1 asks the solver to stop; it stays set until BreakFlag(false) is called.
    /// </summary>
    public override int progressCB(evnerel.callbackcode caller) { return breaksolve ? 1 : 0; }
  }
  
}
