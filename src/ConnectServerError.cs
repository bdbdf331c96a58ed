/*
 * Wraps a native server error object and reads its message. Disposal deletes the native object
 * only when owned, then disposes the base class.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectServerError : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectServerError(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectServerErrorUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectServerError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectServerError() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectServerError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Reads the message through the stored handle, so it must run before Dispose zeroes that handle.
  /// </summary>
  public string GetError() {
    string ret = ConnectClientPINVOKE.ConnectServerError_GetError(swigCPtr);
    return ret;
  }

}
