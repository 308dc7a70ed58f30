using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace evnerel
{
    public abstract class CBreak:Callback
    {
        private GCHandle cb_fun;
        
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate rescode CBreakCallbackType(IntPtr handle);

        public CBreak.CBreakCallbackType CBreakFunc
        {
            get { return ((CBreak.CBreakCallbackType)cb_fun.Target); }
        }

        public abstract void cbreakCB();

        private rescode _cbreak(IntPtr handle)
        {
           rescode res = rescode.ok;
           // The native side passes back a GCHandle to this object, which is cast back to reach
           // the override.
           try { ((CBreak)((GCHandle)handle).Target).cbreakCB(); }
           catch (Exception e) { res  = e.Code; }
           catch (System.Exception) { res = rescode.err_api_internal; }
           return res;
        }

        protected CBreak() { }

        public virtual void connect(Env env) { }
        public virtual void connect() { }
        public virtual void disconnect() { }

        public virtual void _connect(Env env)
        {
          fixself();
          // The GCHandle keeps the delegate alive while native code may call it. Without it, the
          // collector could free the delegate behind the function pointer. Both handles exist
          // before the connect hooks run, so a hook can register CBreakFunc and the object handle.
          cb_fun = GCHandle.Alloc(new CBreakCallbackType(_cbreak));
          connect(env);  
          connect();
         }

        public virtual void _disconnect()
        {
          // The user's disconnect hook runs before unfix and free, reversing the order of
          // _connect.
          disconnect();
          unfixself();
		  cb_fun.Free();
         }
    }
}
