/*
 * Holds an opaque native pointer so it can be passed to native calls such as SimpleCompress. It
 * has no Dispose or finalizer, so it never frees what it points at.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

using System.Windows.Forms;
using System.Windows.Threading;
using System.Windows.Media.Animation;

public class SWIGTYPE_p_f_float_q_const__Utf8Str_p_void__void {
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The second argument is ignored.
  /// </summary>
  internal SWIGTYPE_p_f_float_q_const__Utf8Str_p_void__void(System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start with a zero handle, which getCPtr passes on unchanged.
  /// </summary>
  protected SWIGTYPE_p_f_float_q_const__Utf8Str_p_void__void() {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
  }

  internal static System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_f_float_q_const__Utf8Str_p_void__void obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }
}
