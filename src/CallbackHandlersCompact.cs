/*
 * Declares exception types for a too-short or null array argument and for a callback already
 * connected elsewhere, plus abstract callback bases that callers subclass to receive response
 * codes, stream text, progress, data and solution-vector notifications.
 */
using System;
using System.IO;

namespace evnerel {
  
  public class NullArrayException : EvnerelException {
    public NullArrayException(String msg) : base(msg) { }
  }

  public class ArrayLengthException : EvnerelException {
    public ArrayLengthException(String funcname, String parmname) { _funcname=funcname; _parmname=parmname; }
    /// <summary>
    /// ToString and Message build the same text from both names plus the stack trace, e.g. array
    /// "x" in function "f" gives "The array 'x' is too short in call to function 'f'" followed by
    /// the trace.
    /// </summary>
    public override String ToString() { return "The array '"+_parmname+"' is too short in call to function '"+_funcname+"'\n"+StackTrace; }
    public override String Message { get { return "The array '"+_parmname+"' is too short in call to function '"+_funcname+"'\n"+StackTrace; } }

    private String _funcname,_parmname;
  }

  public class CallbackConnectException : EvnerelException {
    public CallbackConnectException() : base() { }
    public override String ToString() { return "Callback object already connected to a different object."; }
    public override String Message { get { return "Callback object already connected to a different object."; } }
  }

  public abstract class Callback {
    protected Callback() { }
  }
  
  /// <summary>
  /// Unlike the other callback bases, Response does not derive from Callback.
  /// </summary>
  public abstract class Response {
    public abstract rescode responseCB(rescode r,String msg);

    protected Response() {}

    /// <summary>
    /// Connect and disconnect are no-ops by default; subclasses override them to attach.
    /// </summary>
    public virtual void connect(Task task) {}
    public virtual void disconnect() {}
  }
  
  public abstract class Stream : Callback {
    public abstract void streamCB(String msg);

    protected Stream() {}

    /// <summary>
    /// All three connect overloads default to doing nothing.
    /// </summary>
    public virtual void connect(Task task, streamtype whichstream) {}
    public virtual void connect(Env env, streamtype whichstream) {}
    public virtual void connect(streamtype whichstream) {}
    public virtual void disconnect() {}
  }

  public class StreamPrinter : Stream {
    private bool do_print;

    public StreamPrinter(bool do_print) { this.do_print = do_print; }
    /// <summary>
    /// Messages are dropped when do_print is false; the "{0}" format writes msg verbatim, so braces
    /// inside it are not read as format items.
    /// </summary>
    public override void streamCB(String msg) {
      if (do_print)
        Console.Write("{0}",msg);
    }
  }
  
  public abstract class Progress : Callback {
    public abstract int progressCB(callbackcode caller);
    protected Progress() {}
  }
  
  public abstract class DataCallback : Callback {
    public abstract int callback(callbackcode caller,
                                 double[] dinf,
                                 int[] iinf,
                                 long[] liinf);
    protected DataCallback() {}
  }

  public abstract class ItgSolutionCallback : Callback {
    public abstract void callback(double[] xx);
    protected ItgSolutionCallback() { }
  }
}
