/*
 * Wraps a native archive item for managed code. The base class gets the pointer after
 * ConnectArchiveItemUpcast, while swigCPtr keeps the pointer as given. The public constructor
 * creates a new native object that this wrapper owns.
 */
using System;
using System.Runtime.InteropServices;

public class ConnectArchiveItem : BasicDataObject {
  private HandleRef swigCPtr;

  internal ConnectArchiveItem(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.ConnectArchiveItemUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectArchiveItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectArchiveItem() {
    Dispose();
  }

  /// <summary>
  /// Both the finalizer and explicit calls run this. The lock and the zeroed handle make repeated
  /// calls skip the native delete, which runs only while the wrapper owns the memory.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_ConnectArchiveItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public ConnectArchiveItem() : this(ConnectClientPINVOKE.new_ConnectArchiveItem(), true) {
  }

}
