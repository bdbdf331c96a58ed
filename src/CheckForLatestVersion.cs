/*
 * Wraps a native version checker reached through LatestVersionCheckerPINVOKE, keeping its pointer
 * in swigCPtr. The public constructor creates the native object from app, language and OS IDs and
 * owns it. Each query method passes that same pointer to one native call and returns the result
 * unchanged. Dispose or the finalizer frees the owned native object.
 */
using System;
using System.Runtime.InteropServices;

public class CheckForLatestVersion : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper only borrows cPtr, and Dispose never deletes it.
  /// </summary>
  internal CheckForLatestVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CheckForLatestVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CheckForLatestVersion() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete, so a second Dispose or the finalizer skips the
        // native free.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LatestVersionCheckerPINVOKE.delete_CheckForLatestVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CheckForLatestVersion(string appId, string langID, string osID) : this(LatestVersionCheckerPINVOKE.new_CheckForLatestVersion(appId, langID, osID), true) {
  }

  public CHECKER_RET DoCheck() {
    // The native integer maps to CHECKER_RET by position, so 0 means cr_None.
    CHECKER_RET ret = (CHECKER_RET)LatestVersionCheckerPINVOKE.CheckForLatestVersion_DoCheck(swigCPtr);
    return ret;
  }

  public string GetVersion() {
    string ret = LatestVersionCheckerPINVOKE.CheckForLatestVersion_GetVersion(swigCPtr);
    return ret;
  }

  public string GetDownloadUrl() {
    string ret = LatestVersionCheckerPINVOKE.CheckForLatestVersion_GetDownloadUrl(swigCPtr);
    return ret;
  }

  public bool IsVersionGreater(string mine) {
    bool ret = LatestVersionCheckerPINVOKE.CheckForLatestVersion_IsVersionGreater(swigCPtr, mine);
    return ret;
  }

}
