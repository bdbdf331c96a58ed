/*
 * Opaque holder for a native pointer, with no release logic. The protected constructor gives a
 * zero handle, and getCPtr turns null into a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_string {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_string(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_string() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_string obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
