/*
 * Wraps a native string buffer reached through ConnectClientPINVOKE. BasicObject receives the
 * pointer converted by Utf8StrUpcast, while swigCPtr keeps the original for the calls made here.
 * Constructors take nothing, a size, a managed string, a raw byte pointer, another Utf8Str, or a
 * string or pointer together with a size. Almost every method forwards swigCPtr and its arguments
 * to one native call and returns that call's result unchanged. Owned native memory is freed once,
 * by Dispose or by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

public class Utf8Str : BasicObject {
  private HandleRef swigCPtr;

  internal Utf8Str(IntPtr cPtr, bool cMemoryOwn) : base(ConnectClientPINVOKE.Utf8StrUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Utf8Str obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Utf8Str() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete stops a repeated Dispose from freeing the same
        // memory twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_Utf8Str(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs with swigCMemOwn already false.
      base.Dispose();
    }
  }

  public Utf8Str(uint buffSize) : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_0(buffSize), true) {
  }

  public Utf8Str() : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_1(), true) {
  }

  public Utf8Str(string str, uint buffSize) : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_2(str, buffSize), true) {
  }

  public Utf8Str(string str) : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_3(str), true) {
  }

  public Utf8Str(SWIGTYPE_p_unsigned_char str, uint buffSize) : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_4(SWIGTYPE_p_unsigned_char.getCPtr(str), buffSize), true) {
  }

  public Utf8Str(SWIGTYPE_p_unsigned_char str) : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_5(SWIGTYPE_p_unsigned_char.getCPtr(str)), true) {
  }

  /// <summary>
  /// The copy constructor is the only constructor that checks for a native error after the call. A
  /// pending error is rethrown as a managed exception, so the new object must not be used if the
  /// constructor throws.
  /// </summary>
  public Utf8Str(Utf8Str str) : this(ConnectClientPINVOKE.new_Utf8Str__SWIG_6(Utf8Str.getCPtr(str)), true) {
    if (ConnectClientPINVOKE.SWIGPendingException.Pending) throw ConnectClientPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike Dispose, Destroy leaves swigCPtr and the ownership flag as they are. Dispose therefore
  /// still calls delete_Utf8Str later.
  /// </summary>
  public void Destroy() {
    ConnectClientPINVOKE.Utf8Str_Destroy(swigCPtr);
  }

  public bool assign(string str) {
    // The bool is whatever the native assign reports.
    bool ret = ConnectClientPINVOKE.Utf8Str_assign__SWIG_0(swigCPtr, str);
    return ret;
  }

  public bool assign(SWIGTYPE_p_unsigned_char str) {
    bool ret = ConnectClientPINVOKE.Utf8Str_assign__SWIG_1(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(str));
    return ret;
  }

  public uint length() {
    uint ret = ConnectClientPINVOKE.Utf8Str_length(swigCPtr);
    return ret;
  }

  public void clear() {
    ConnectClientPINVOKE.Utf8Str_clear(swigCPtr);
  }

  /// <summary>
  /// The explicit length is passed through to native code. The overload without a length leaves the
  /// extent to the native side.
  /// </summary>
  public bool append(SWIGTYPE_p_unsigned_char str, uint length) {
    bool ret = ConnectClientPINVOKE.Utf8Str_append__SWIG_0(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(str), length);
    return ret;
  }

  public bool append(SWIGTYPE_p_unsigned_char str) {
    bool ret = ConnectClientPINVOKE.Utf8Str_append__SWIG_1(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(str));
    return ret;
  }

  public bool append(string str, uint length) {
    bool ret = ConnectClientPINVOKE.Utf8Str_append__SWIG_2(swigCPtr, str, length);
    return ret;
  }

  public bool append(string str) {
    bool ret = ConnectClientPINVOKE.Utf8Str_append__SWIG_3(swigCPtr, str);
    return ret;
  }

  public bool append(char c) {
    bool ret = ConnectClientPINVOKE.Utf8Str_append__SWIG_4(swigCPtr, c);
    return ret;
  }

  public bool append(Byte c) {
    bool ret = ConnectClientPINVOKE.Utf8Str_append__SWIG_5(swigCPtr, c);
    return ret;
  }

  public string c_str() {
    string ret = ConnectClientPINVOKE.Utf8Str_c_str(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_unsigned_char buffer() {
    IntPtr cPtr = ConnectClientPINVOKE.Utf8Str_buffer(swigCPtr);
    // A zero native pointer comes back as null, not as a wrapper around zero.
    SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    return ret;
  }

  public void EncodeCrazy(string pData) {
    ConnectClientPINVOKE.Utf8Str_EncodeCrazy(swigCPtr, pData);
  }

  public void DecodeCrazy(string pEncData) {
    ConnectClientPINVOKE.Utf8Str_DecodeCrazy__SWIG_0(swigCPtr, pEncData);
  }

  /// <summary>
  /// Same as the one-argument form, but the length is passed as well.
  /// </summary>
  public void DecodeCrazy(string pEncData, uint length) {
    ConnectClientPINVOKE.Utf8Str_DecodeCrazy__SWIG_1(swigCPtr, pEncData, length);
  }

  public void EncodeDataCrazy(SWIGTYPE_p_void pData, uint length) {
    ConnectClientPINVOKE.Utf8Str_EncodeDataCrazy(swigCPtr, SWIGTYPE_p_void.getCPtr(pData), length);
  }

  public void ConvertSepsTo(char sep) {
    ConnectClientPINVOKE.Utf8Str_ConvertSepsTo(swigCPtr, sep);
  }

  /// <summary>
  /// The result goes into the filename argument, not into a return value. A null filename reaches
  /// native code as a zero pointer via getCPtr.
  /// </summary>
  public void GetFilenameFromPath(Utf8Str filename) {
    ConnectClientPINVOKE.Utf8Str_GetFilenameFromPath(swigCPtr, Utf8Str.getCPtr(filename));
  }

}
