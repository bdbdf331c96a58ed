/*
 * Opaque holder for a native pointer passed between wrapper calls. It never frees the pointer, and
 * getCPtr maps a null wrapper to a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_f_double_p_void__void {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_p_f_double_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_f_double_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_p_f_double_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
