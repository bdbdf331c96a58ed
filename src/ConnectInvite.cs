/*
 * Wraps a native invite object behind a HandleRef. The base class gets the upcast pointer, and
 * this class keeps the raw one for its own delete call.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectInvite : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectInvite(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectInviteUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectInvite obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectInvite() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership and the handle are cleared first, so a later Dispose, such as the finalizer's,
        // skips the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectInvite(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ConnectInvite() : this(ConnectClientPINVOKE.new_ConnectInvite(), true) {
  }

}
