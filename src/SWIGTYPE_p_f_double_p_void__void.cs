/*
 * Holds an opaque native pointer without owning it, and nothing here ever frees it.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_double_p_void__void {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored.
  /// </summary>
  internal SWIGTYPE_p_f_double_p_void__void(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Leaves a zero handle, so getCPtr gives the same null pointer as for a null object.
  /// </summary>
  protected SWIGTYPE_p_f_double_p_void__void() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_f_double_p_void__void obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
