/*
 * Wraps a native account-info object that derives from BasicDataObject. The base receives the
 * pointer converted by ConnectAccountInfoUpcast, while swigCPtr keeps the unconverted one for this
 * type's own native calls.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectAccountInfo : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectAccountInfo(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectAccountInfoUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectAccountInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectAccountInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectAccountInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // swigCMemOwn, which is inherited from the base, is already false here whenever this level
      // deleted the object.
      base.Dispose();
    }
  }

  public ConnectAccountInfo() : this(ConnectClientPINVOKE.new_ConnectAccountInfo(), true) {
  }

}
