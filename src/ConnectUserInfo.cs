/*
 * Wraps a native user-info object as a BasicDataObject and inherits its access to string and bool
 * fields by name. It keeps its own pointer and gives the base an upcast pointer. Dispose deletes
 * the native object only when this wrapper owns it, then calls the base Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectUserInfo : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectUserInfo(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectUserInfoUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectUserInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectUserInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectUserInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ConnectUserInfo() : this(ConnectClientPINVOKE.new_ConnectUserInfo(), true) {
  }

}
