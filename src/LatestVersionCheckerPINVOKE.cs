/*
 * Declares the native entry points of the LatestVersionChecker library and registers two kinds of
 * callbacks with it before any of them runs. When the class is first used, its static fields
 * create an exception helper and a string helper, and their static constructors hand managed
 * delegates to the library. A native failure calls one of those delegates, which stores a managed
 * exception for the calling thread in SWIGPendingException, where it can be retrieved after the
 * call returns.
 */
using System;
using System.Runtime.InteropServices;

class LatestVersionCheckerPINVOKE {
  /// <summary>
  /// The delegates live in static fields so they stay reachable while native code may call them; a
  /// delegate handed to native code and then collected would leave the library calling into freed
  /// memory.
  /// </summary>
  protected class SWIGExceptionHelper {
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate arithmeticDelegate = new ExceptionDelegate(SetPendingArithmeticException);
    static ExceptionDelegate divideByZeroDelegate = new ExceptionDelegate(SetPendingDivideByZeroException);
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);
    static ExceptionDelegate invalidCastDelegate = new ExceptionDelegate(SetPendingInvalidCastException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate nullReferenceDelegate = new ExceptionDelegate(SetPendingNullReferenceException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionDelegate overflowDelegate = new ExceptionDelegate(SetPendingOverflowException);
    static ExceptionDelegate systemDelegate = new ExceptionDelegate(SetPendingSystemException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Arguments are matched by position, so the order here and in the static constructor below
    /// must stay the same.
    /// </summary>
    [DllImport("LatestVersionChecker", EntryPoint="SWIGRegisterExceptionCallbacks_LatestVersionChecker")]
    public static extern void SWIGRegisterExceptionCallbacks_LatestVersionChecker(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate arithmeticDelegate,
                                ExceptionDelegate divideByZeroDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate,
                                ExceptionDelegate invalidCastDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate nullReferenceDelegate,
                                ExceptionDelegate outOfMemoryDelegate,
                                ExceptionDelegate overflowDelegate,
                                ExceptionDelegate systemDelegate);

    [DllImport("LatestVersionChecker", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_LatestVersionChecker")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_LatestVersionChecker(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each SetPending method first takes any exception already pending on this thread and nests it
    /// as the inner exception, so Set finds no leftover and a chain of failures is kept.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArithmeticException(string message) {
      SWIGPendingException.Set(new System.ArithmeticException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingDivideByZeroException(string message) {
      SWIGPendingException.Set(new System.DivideByZeroException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidCastException(string message) {
      SWIGPendingException.Set(new System.InvalidCastException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingNullReferenceException(string message) {
      SWIGPendingException.Set(new System.NullReferenceException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOverflowException(string message) {
      SWIGPendingException.Set(new System.OverflowException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingSystemException(string message) {
      SWIGPendingException.Set(new System.SystemException(message, SWIGPendingException.Retrieve()));
    }

    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor taking a parameter name, a message and an inner
    /// exception, so the earlier exception's text is appended instead: "bad value" with a pending
    /// "disk full" becomes "bad value Inner Exception: disk full". In this constructor the
    /// parameter name comes first.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the instance field of the outer class below first creates a helper.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_LatestVersionChecker(
                                applicationDelegate,
                                arithmeticDelegate,
                                divideByZeroDelegate,
                                indexOutOfRangeDelegate,
                                invalidCastDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                nullReferenceDelegate,
                                outOfMemoryDelegate,
                                overflowDelegate,
                                systemDelegate);

      SWIGRegisterExceptionCallbacksArgument_LatestVersionChecker(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance here makes the helper's static constructor, and with it the callback
  /// registration, run when this class initializes, before any extern below is called.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception raised during one thread's
    /// native call is never seen by another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Count shared by all threads and changed only under the class lock; Pending and Retrieve
    /// check it first and read the thread's slot only when some thread has an exception pending.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when some thread has an exception pending and this thread is one of them.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

    /// <summary>
    /// Throws rather than overwrite when this thread still holds an unretrieved exception, nesting
    /// the new one as inner so neither is lost.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(typeof(LatestVersionCheckerPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Hands back and clears this thread's exception and lowers the shared count; a second call in
    /// a row returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(LatestVersionCheckerPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Native code calls the registered delegate to turn a native string into a managed one; the
  /// marshaller has already converted the argument, so CreateString returns it unchanged.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("LatestVersionChecker", EntryPoint="SWIGRegisterStringCallback_LatestVersionChecker")]
    public static extern void SWIGRegisterStringCallback_LatestVersionChecker(SWIGStringDelegate stringDelegate);

    static string CreateString(string cString) {
      return cString;
    }

    static SWIGStringHelper() {
      SWIGRegisterStringCallback_LatestVersionChecker(stringDelegate);
    }
  }

  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// An explicit static constructor, even an empty one, makes the static field initializers above
  /// run exactly at the first use of the class.
  /// </summary>
  static LatestVersionCheckerPINVOKE() {
  }


  /// <summary>
  /// Frees the native object behind the handle; the handle must not be passed to any call
  /// afterwards.
  /// </summary>
  [DllImport("LatestVersionChecker", EntryPoint="CSharp_delete_CheckForLatestVersion")]
  public static extern void delete_CheckForLatestVersion(HandleRef jarg1);

  /// <summary>
  /// Returns a raw pointer to a new native object built from three strings;
  /// delete_CheckForLatestVersion is the call that frees it.
  /// </summary>
  [DllImport("LatestVersionChecker", EntryPoint="CSharp_new_CheckForLatestVersion")]
  public static extern IntPtr new_CheckForLatestVersion(string jarg1, string jarg2, string jarg3);

  /// <summary>
  /// Passing a HandleRef keeps the managed wrapper reachable until the native call returns, so its
  /// finalizer cannot free the object in the middle of a call.
  /// </summary>
  [DllImport("LatestVersionChecker", EntryPoint="CSharp_CheckForLatestVersion_DoCheck")]
  public static extern int CheckForLatestVersion_DoCheck(HandleRef jarg1);

  [DllImport("LatestVersionChecker", EntryPoint="CSharp_CheckForLatestVersion_GetVersion")]
  public static extern string CheckForLatestVersion_GetVersion(HandleRef jarg1);

  [DllImport("LatestVersionChecker", EntryPoint="CSharp_CheckForLatestVersion_GetDownloadUrl")]
  public static extern string CheckForLatestVersion_GetDownloadUrl(HandleRef jarg1);

  [DllImport("LatestVersionChecker", EntryPoint="CSharp_CheckForLatestVersion_IsVersionGreater")]
  public static extern bool CheckForLatestVersion_IsVersionGreater(HandleRef jarg1, string jarg2);
}
