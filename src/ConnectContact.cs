/*
 * Wraps a native contact object. The constructor gives the base class an upcast pointer and keeps
 * the raw one. Dispose, which the finalizer also runs, deletes the native object only when this
 * wrapper owns it, then disposes the base.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectContact : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectContact(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectContactUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectContact obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectContact() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectContact(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// This wrapper owns the new native contact, so Dispose deletes it.
  /// </summary>
  public ConnectContact() : this(ConnectClientPINVOKE.new_ConnectContact(), true) {
  }

}
