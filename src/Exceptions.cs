namespace evnerel
{
  /// <summary>
  /// Base of the argument and callback exceptions in CallbackHandlers.cs and of the older API's
  /// EvnerelError and EvnerelWarning, whose result code Code gives back. The forms without a code
  /// give err_cs_internal, the code the older callbacks return for any other exception.
  /// </summary>
  public class EvnerelException : System.Exception
  {
    private reskeye code = reskeye.err_cs_internal;
    public EvnerelException() { }
    public EvnerelException(string msg) : base(msg) { }
    public EvnerelException(reskeye code) : base(code.ToString()) { this.code = code; }
    public reskeye Code { get { return code; } }
  }

  /// <summary>
  /// A native call returned a code other than ok. Code is that result code; the message is the
  /// native message when one was given, else the symbolic name of the code.
  /// </summary>
  public class Exception : System.Exception
  {
    private rescode code;
    public Exception(rescode code, string msg) : base(msg ?? code.ToString()) { this.code = code; }
    public rescode Code { get { return code; } }
  }

  /// <summary>A result code of class err.</summary>
  public class Error : Exception
  {
    public Error(rescode code, string msg) : base(code, msg) { }
  }

  /// <summary>A result code of class wrn or trm.</summary>
  public class Warning : Exception
  {
    public Warning(rescode code, string msg) : base(code, msg) { }
  }
}
