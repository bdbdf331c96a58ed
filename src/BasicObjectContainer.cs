/*
 * Wraps a native container. The public constructor creates the container natively and takes
 * ownership, while the internal one wraps an existing pointer with whatever ownership its caller
 * passes. Dispose frees an owned container at most once.
 */
using System;
using System.Runtime.InteropServices;

public class BasicObjectContainer : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BasicObjectContainer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicObjectContainer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicObjectContainer() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_BasicObjectContainer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Passing true means Dispose, or the finalizer, deletes the native container.
  /// </summary>
  public BasicObjectContainer() : this(ConnectClientPINVOKE.new_BasicObjectContainer(), true) {
  }

}
