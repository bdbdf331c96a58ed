/*
 * Wraps a native credential manager: each method passes the held pointer to a native call and
 * casts the int it returns to ConnectCredResult. Dispose deletes the native object only if this
 * wrapper owns it, and the finalizer calls Dispose too.
 */
using System;
using System.Runtime.InteropServices;

public class CredManager : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CredManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CredManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CredManager() {
    Dispose();
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make any second call,
  /// such as the finalizer's after an explicit Dispose, do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ConnectClientPINVOKE.delete_CredManager(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ConnectCredResult SaveCredentials(string username, string password) {
    ConnectCredResult ret = (ConnectCredResult)ConnectClientPINVOKE.CredManager_SaveCredentials(swigCPtr, username, password);
    return ret;
  }

  /// <summary>
  /// Fills the two given strings in place; the tests read them back with c_str after an
  /// eCredNoError result.
  /// </summary>
  public ConnectCredResult LoadCredentials(Utf8Str username, Utf8Str password) {
    ConnectCredResult ret = (ConnectCredResult)ConnectClientPINVOKE.CredManager_LoadCredentials(swigCPtr, Utf8Str.getCPtr(username), Utf8Str.getCPtr(password));
    return ret;
  }

  public ConnectCredResult DeleteCredentials() {
    ConnectCredResult ret = (ConnectCredResult)ConnectClientPINVOKE.CredManager_DeleteCredentials(swigCPtr);
    return ret;
  }

}
