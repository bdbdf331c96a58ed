/*
 * Wraps a native system message object as a BasicDataObject, keeping its own pointer beside the
 * upcast one it passes to the base; Dispose deletes the native object only while this wrapper owns
 * it, then clears the pointer and disposes the base.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectSystemMessageInfo : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectSystemMessageInfo(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectSystemMessageInfoUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectSystemMessageInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectSystemMessageInfo() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectSystemMessageInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

}
