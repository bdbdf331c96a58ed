/*
 * Wraps a native object group whose members are handed out as non-owning BasicObject wrappers. The
 * group keeps its own pointer for group calls while its base holds the upcast pointer. Both share
 * the inherited ownership flag, so Dispose deletes through the group deleter first.
 */
using System;
using System.Runtime.InteropServices;

public class BasicObjectGroup : BasicObject {
  private HandleRef swigCPtr;

  internal BasicObjectGroup(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.BasicObjectGroupUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicObjectGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicObjectGroup() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the inherited flag here makes the base.Dispose call below skip
        // delete_BasicObject, so the group is freed only once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_BasicObjectGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BasicObjectGroup() : this(ConnectClientPINVOKE.new_BasicObjectGroup(), true) {
  }

  public BasicObject GetFirstObject() {
    IntPtr cPtr = ConnectClientPINVOKE.BasicObjectGroup_GetFirstObject(swigCPtr);
    // false: disposing the returned member never frees it natively. A zero pointer comes back as
    // null.
    BasicObject ret = (cPtr == IntPtr.Zero) ? null : new BasicObject(cPtr, false);
    return ret;
  }

  public BasicObject GetNextObject() {
    IntPtr cPtr = ConnectClientPINVOKE.BasicObjectGroup_GetNextObject(swigCPtr);
    BasicObject ret = (cPtr == IntPtr.Zero) ? null : new BasicObject(cPtr, false);
    return ret;
  }

  public void AddObject(BasicObject obj) {
    ConnectClientPINVOKE.BasicObjectGroup_AddObject(swigCPtr, BasicObject.getCPtr(obj));
  }

}
