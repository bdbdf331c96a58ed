/*
 * Wraps a native data object as a managed BasicObject subclass and exposes string and bool fields
 * looked up by field name. Every accessor forwards the stored native pointer to
 * ConnectClientPINVOKE. The constructor gives the base class an upcast pointer and keeps the raw
 * pointer itself, so two handles refer to one native object. Dispose clears this class's handle
 * before the base class runs its own cleanup.
 */
using System;
using System.Runtime.InteropServices;

public class BasicDataObject : BasicObject {
  /// <summary>
  /// Native pointer typed as this class. The base class holds the upcast form, and Dispose sets
  /// this one to zero.
  /// </summary>
  private HandleRef swigCPtr;

  internal BasicDataObject(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.BasicDataObjectUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BasicDataObject obj) {
    // A null wrapper becomes a zero handle, so callers such as Merge can pass null without a check
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BasicDataObject() {
    Dispose();
  }

  public override void Dispose() {
    // Only the owner deletes the native object. The flag is cleared before the delete, so a second
    // Dispose call cannot delete it again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_BasicDataObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public BasicDataObject() : this(ConnectClientPINVOKE.new_BasicDataObject(), true) {
  }

  public void SetString(string fieldname, Utf8Str pData) {
    ConnectClientPINVOKE.BasicDataObject_SetString__SWIG_0(swigCPtr, fieldname, Utf8Str.getCPtr(pData));
  }

  public void SetString(string fieldname, string pData) {
    ConnectClientPINVOKE.BasicDataObject_SetString__SWIG_1(swigCPtr, fieldname, pData);
  }

  public string GetString(string fieldname) {
    string ret = ConnectClientPINVOKE.BasicDataObject_GetString(swigCPtr, fieldname);
    return ret;
  }

  public SWIGTYPE_p_unsigned_char GetStringBytes(string fieldname) {
    IntPtr cPtr = ConnectClientPINVOKE.BasicDataObject_GetStringBytes(swigCPtr, fieldname);
    // The wrapper is built with ownership false, so disposing it frees none of these bytes. A zero
    // pointer gives null.
    SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    return ret;
  }

  public void SetStringBytes(string fieldname, SWIGTYPE_p_unsigned_char data) {
    ConnectClientPINVOKE.BasicDataObject_SetStringBytes(swigCPtr, fieldname, SWIGTYPE_p_unsigned_char.getCPtr(data));
  }

  public void SetBool(string fieldname, bool flag) {
    ConnectClientPINVOKE.BasicDataObject_SetBool(swigCPtr, fieldname, flag);
  }

  public bool GetBool(string fieldname) {
    bool ret = ConnectClientPINVOKE.BasicDataObject_GetBool(swigCPtr, fieldname);
    return ret;
  }

  public void Merge(BasicDataObject newDataObjs) {
    ConnectClientPINVOKE.BasicDataObject_Merge(swigCPtr, BasicDataObject.getCPtr(newDataObjs));
  }

}
