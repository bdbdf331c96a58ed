/*
 * Wraps a native share object that derives from BasicDataObject. The base gets the pointer
 * converted by ConnectShareUpcast, and this class keeps the original.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectShare : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectShare(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectShareUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectShare obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectShare() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is dropped first, so the finalizer calling Dispose again deletes nothing.
          ConnectClientPINVOKE.delete_ConnectShare(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ConnectShare() : this(ConnectClientPINVOKE.new_ConnectShare(), true) {
  }

}
