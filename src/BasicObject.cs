/*
 * Wraps a raw native pointer in a disposable handle. Dispose, called directly or from the
 * finalizer, deletes the native object only when this wrapper owns it, and then zeroes the handle
 * so later calls do nothing.
 */
using System;
using System.Runtime.InteropServices;

public class BasicObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BasicObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicObject() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a repeated call never frees twice.
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_BasicObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
