using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace evnerel
{
    public class ArrayLengthException : EvnerelException
    {
        private string _funcname;
        private string _parmname;

        /// <summary>
        /// Both names are stored only for the message text; null values concatenate as empty
        /// strings rather than failing.
        /// </summary>
        public ArrayLengthException(string funcname, string parmname)
        {
            _funcname = funcname;
            _parmname = parmname;
        }

        public override string ToString()
        {
            // Built on each call rather than cached, because the stack trace is only filled in
            // once the exception has been thrown.
            return "The array '" + _parmname + "' is too short in call to function '" + _funcname + "'\n" + base.StackTrace;
        }

        public override string Message
        {
            get
            {
                // The message repeats ToString, including the stack trace, so logging both Message
                // and the stack trace prints the trace twice; before the exception is thrown
                // base.StackTrace is null and the text simply ends after the newline.
                return "The array '" + _parmname + "' is too short in call to function '" + _funcname + "'\n" + base.StackTrace;
            }
        }
    }
    /// <summary>
    /// Exception class for <c>CallbackConnectException</c>.
    /// </summary>
    /// 
    public class CallbackConnectException : EvnerelException
    {
        public CallbackConnectException() { }
        public override string ToString()
        { return "Callback object already connected to a different object."; }

        public override string Message
        {
            get
            {
                // A fixed text, because the exception carries no data about either object
                // involved.
                return "Callback object already connected to a different object.";
            }
        }

    } // end CallbackConnectException
    
    //------------------------- Callback (class) -------------------------
    /// <summary>
    /// This is the base class for all callback classes.
    /// </summary>
    public abstract class Callback
    {
        protected bool cb_obj_used;
        protected GCHandle cb_obj;

        protected Callback()
        {
        }

        /// <summary>
        /// Allocates the GCHandle that keeps this object alive while native code holds it; the
        /// handle's IntPtr is what the native side passes back. An earlier handle is freed first.
        /// </summary>
        protected void fixself()
        {
            if (cb_obj_used) cb_obj.Free();
            cb_obj = GCHandle.Alloc(this);
            cb_obj_used = true;
        }

        /// <summary>
        /// Releases the handle allocated by fixself; cb_obj_used guards against freeing it twice.
        /// </summary>
        protected void unfixself()
        {
            if (cb_obj_used) cb_obj.Free();
            cb_obj_used = false;
        }

    } // end class Callback
    

    //-------------------------- Response (class) -------------------------
    /// <summary>
    /// Derive a subclass and override the <c>responseCB(...)</c> method to handle
    /// messages from EVNEREL. The <c>responseCB(...)</c> method will be called
    /// whenever EVNEREL has a response code.
    /// </summary>
    public abstract class Response
    {
        /// <summary>
        /// Whatever code this returns is passed back to the caller in place of r, so returning r
        /// unchanged keeps the original response.
        /// </summary>
        public abstract rescode responseCB(rescode r, System.String msg);

        protected Response()
        {
        }
        public virtual void connect(Task task) { }
        public virtual void disconnect() { }

    } // end class Response


    //-------------------------- Stream (class) -------------------------
    /// <summary>
    /// Derive a subclass and override the <c>streamCB(...)</c> method to handle messages from EVNEREL. The <c>streamCB(...)</c> method will be called whenever EVNEREL outputs a message.
    /// </summary>
    public abstract class Stream : Callback
    {
        /// <summary>
        /// Override this method to handle messages from EVNEREL.
        /// </summary>
        /// <param name="msg">A message from EVNEREL.</param>
        public abstract void streamCB(System.String msg);
        /// <summary>
        /// Connect the stream to a given output stream.
        /// </summary>
        /// <param name="task">Task where the callback will be connected.</param>
        /// <param name="whichstream">Selects an output stream.</param>
        public virtual void connect(Task task, streamtype whichstream) { }
        /// <summary>
        /// Connect the stream to a given output stream.
        /// </summary>
        /// <param name="env">Environment where the callback will be connected.</param>
        /// <param name="whichstream">Selects an output stream.</param>
        public virtual void connect(Env env, streamtype whichstream) { }
        /// <summary>
        /// This overload takes no task or environment; as written, all connect and disconnect
        /// methods do nothing unless a subclass overrides them.
        /// </summary>
        public virtual void connect(streamtype whichstream) { }
        public virtual void disconnect() { }

        protected Stream()
        {
        }

    } // end class Stream

    /// <summary>
    /// Class for printing a message from Evnerel to the console.
    /// </summary>
    public class StreamPrinter : Stream
    {
        bool do_print;
        public StreamPrinter(bool do_print)
        {
            this.do_print = do_print;
        }
        public override void streamCB(System.String msg)
        {
            // Output is switched off here rather than by leaving the printer unattached, so a
            // connected printer can run silently.
            if (do_print)
                System.Console.Write("{0}", msg);
        }

    } // end class StreamPrinter

    //-------------------------- Progress (class) -------------------------
    /// <summary>
    /// Derive a subclass and override the <c>progressCB</c> method to receive information about the optimization process.
    /// </summary>
    public abstract class Progress : Callback
    {
        /// <summary>
        /// The int result is handed back to the solver on every progress event for the given caller
        /// code.
        /// </summary>
        public abstract int progressCB(callbackcode caller);

        protected Progress()
        {
        }


    } // end class Progress

    //-------------------------- DataCallback (class) -------------------------
    /// <summary>
    /// Derive a subclass and override the <c>callback</c> method to receive information about the optimization process.
    /// </summary>
    public abstract class DataCallback : Callback
    {
        /// <summary>
        /// The three arrays carry double, int and long information items for the caller code; their
        /// lengths are set by the caller, not checked here.
        /// </summary>
        public abstract int callback(callbackcode caller, double[] dinf, int[] iinf, long[] liinf);

        protected DataCallback()
        {
        }

    } // end class DataCallback

    //-------------------------- ItgSolutionCallback (class) -------------------------
    public abstract class ItgSolutionCallback : Callback
    {
        /// <summary>
        /// Receives the values of an integer solution as a double array.
        /// </summary>
        public abstract void callback(double[] xx);

        protected ItgSolutionCallback()
        {
        }

    } // end class ItgSolutionCallback
}
