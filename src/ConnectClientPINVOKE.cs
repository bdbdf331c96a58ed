/*
 * Declares every native entry point of the ConnectClient library that the wrapper classes call,
 * and sets up two callback channels before any of them is reached. Native code reports an error by
 * invoking a registered delegate. That delegate builds a managed exception and parks it in
 * SWIGPendingException for the current thread, where it stays until Retrieve takes it. A second
 * delegate lets native code obtain managed strings. Wrappers pass HandleRef values so that the
 * wrapper object stays reachable for the length of a call, while constructors and upcasts pass raw
 * IntPtr values.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Has no access modifier, so it is internal and only code in this assembly can call these entry
/// points directly.
/// </summary>
class ConnectClientPINVOKE {
  /// <summary>
  /// Holds the exception callbacks. Its static constructor hands them to native code once, when the
  /// instance in swigExceptionHelper is created.
  /// </summary>
  protected class SWIGExceptionHelper {
    /// <summary>
    /// Shapes of the callbacks native code invokes: a message alone, or a message plus the name of
    /// the offending parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);
    /// <summary>
    /// Each delegate lives in a static field so it stays reachable while the class is loaded.
    /// Native code keeps only a function pointer, and a collected delegate would leave that pointer
    /// dangling.
    /// </summary>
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
    /// Registers the eleven single-message callbacks. Native code matches them by position, so this
    /// parameter order has to stay in step with the native registration function.
    /// </summary>
    [DllImport("ConnectClient", EntryPoint="SWIGRegisterExceptionCallbacks_ConnectClient")]
    public static extern void SWIGRegisterExceptionCallbacks_ConnectClient(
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

    /// <summary>
    /// Registers the three argument callbacks. The C# method name differs from the EntryPoint
    /// string, and only the EntryPoint decides which native export is bound.
    /// </summary>
    [DllImport("ConnectClient", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_ConnectClient")]
    public static extern void SWIGRegisterExceptionCallbacksArgument_ConnectClient(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter calls Retrieve first, so an exception already pending on this thread becomes the
    /// inner exception of the new one instead of tripping the fatal check in Set. For example, an
    /// IO error reported after an overflow yields an IOException whose InnerException is the
    /// OverflowException.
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

    /// <summary>
    /// ArgumentException has a constructor that takes message, paramName and an inner exception, so
    /// chaining works as in the setters above.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor taking both a parameter name and an inner
    /// exception, so an earlier pending exception is folded into the text instead. For example,
    /// message "value missing" with a pending "read failed" becomes "value missing Inner Exception:
    /// read failed". The earlier exception object itself is dropped.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same text folding as the null case; the constructor here takes paramName first and message
    /// second.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per type load. It registers every callback before the constructor returns, so the
    /// field initialiser on swigExceptionHelper finishes only after native code holds all fourteen
    /// delegates.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_ConnectClient(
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

      SWIGRegisterExceptionCallbacksArgument_ConnectClient(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance forces the helper's static constructor to run as part of initialising
  /// ConnectClientPINVOKE, so the callbacks are in place before the first native call made through
  /// this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Carries one exception per thread from a native callback back to managed code. Set stores the
  /// exception, and Retrieve takes it out and clears the slot.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives every thread its own slot, so an exception raised during one thread's
    /// native call is never visible to another thread.
    /// </summary>
    [ThreadStatic]
    private static Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under the lock on the ConnectClientPINVOKE type
    /// object. It lets Pending and Retrieve skip the per-thread slot when nothing is pending
    /// anywhere.
    /// </summary>
    private static int numExceptionsPending = 0;

    /// <summary>
    /// True only when the shared count is positive and this thread's slot is filled. A positive
    /// count on its own may come from another thread, so both checks are needed.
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
    /// Refuses to overwrite. If this thread already holds an exception nobody retrieved, Set throws
    /// an ApplicationException whose text contains the old exception and whose inner exception is
    /// the new one. The new one is not stored and the count is unchanged.
    /// </summary>
    public static void Set(Exception e) {
      if (pendingException != null)
        throw new ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The slot needs no lock because it is per thread, but the count is shared, and ++ is not
      // atomic.
      lock(typeof(ConnectClientPINVOKE)) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception, clears the slot and decrements the shared count. It
    /// returns null and leaves the count alone when nothing is pending, so a second call straight
    /// after a successful one returns null.
    /// </summary>
    public static Exception Retrieve() {
      Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(typeof(ConnectClientPINVOKE)) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }
  }


  /// <summary>
  /// Lets native code obtain managed strings. The registered delegate receives an already
  /// marshalled string and returns it unchanged, leaving the conversion work to the runtime's
  /// string marshalling.
  /// </summary>
  protected class SWIGStringHelper {

    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Kept in a static field for the same reason as the exception delegates: native code holds
    /// only its function pointer.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [DllImport("ConnectClient", EntryPoint="SWIGRegisterStringCallback_ConnectClient")]
    public static extern void SWIGRegisterStringCallback_ConnectClient(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Does no work of its own. The conversion happens in the marshalling of the argument and of
    /// the return value.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    static SWIGStringHelper() {
      SWIGRegisterStringCallback_ConnectClient(stringDelegate);
    }
  }

  /// <summary>
  /// Creating this instance runs the static constructor that registers CreateString, the same way
  /// swigExceptionHelper triggers its registration.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// An explicit static constructor, even an empty one, makes C# run the static field initialisers
  /// exactly on first use of the class. Without it the runtime need not run them when only static
  /// methods are called, which is all this class offers, and the callbacks might never be
  /// registered.
  /// </summary>
  static ConnectClientPINVOKE() {
  }


  /// <summary>
  /// Native byte-array helpers. new_charArray takes an element count and returns a raw pointer that
  /// is later released through delete_charArray. getitem and setitem pass the index through with no
  /// range check on this side.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_new_charArray")]
  public static extern IntPtr new_charArray(int jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_charArray")]
  public static extern void delete_charArray(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_charArray_getitem")]
  public static extern byte charArray_getitem(HandleRef jarg1, int jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_charArray_setitem")]
  public static extern void charArray_setitem(HandleRef jarg1, int jarg2, byte jarg3);

  /// <summary>
  /// Factory functions that return bare pointers. Nothing here records ownership; whoever wraps the
  /// result decides, through the cMemoryOwn flag, whether Dispose will free it.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_CreateBOG")]
  public static extern IntPtr CreateBOG();

  [DllImport("ConnectClient", EntryPoint="CSharp_CreateUtf8Str")]
  public static extern IntPtr CreateUtf8Str();

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToUtf8Str")]
  public static extern IntPtr CastToUtf8Str(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_InitConnectAPI")]
  public static extern void InitConnectAPI(string jarg1);

  /// <summary>
  /// Two overloads of one native function with five and four parameters. The __SWIG_n suffix gives
  /// each its own export name, because exported C functions cannot share a name.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_CreateConnectRequest__SWIG_0")]
  public static extern IntPtr CreateConnectRequest__SWIG_0(int jarg1, string jarg2, string jarg3, string jarg4, string jarg5);

  [DllImport("ConnectClient", EntryPoint="CSharp_CreateConnectRequest__SWIG_1")]
  public static extern IntPtr CreateConnectRequest__SWIG_1(int jarg1, string jarg2, string jarg3, string jarg4);

  /// <summary>
  /// Takes three handles and returns an int. HandleRef keeps each passed wrapper reachable until
  /// the call returns, so a finalizer cannot free the native object mid-call.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectSendRequest")]
  public static extern int ConnectSendRequest(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  /// <summary>
  /// These take no handle, so aborting and progress act on state the native library keeps itself
  /// rather than on a particular request object.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_AbortConnectRequest")]
  public static extern void AbortConnectRequest();

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectAPI_QA_Interface")]
  public static extern void ConnectAPI_QA_Interface(int jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_GetConnectTransferProgress")]
  public static extern float GetConnectTransferProgress();

  /// <summary>
  /// With default marshalling a bool return or argument is the 4-byte Win32 BOOL form, so the
  /// native side must use an int-sized value. The same holds for every other bool in this class.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_GetCAPath")]
  public static extern bool GetCAPath(string jarg1, HandleRef jarg2);

  /// <summary>
  /// Each CastTo function maps one wrapped handle to another raw pointer. A zero result is not
  /// checked here; the caller has to handle it before wrapping.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_CastToShare")]
  public static extern IntPtr CastToShare(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToInvite")]
  public static extern IntPtr CastToInvite(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToUserInfo")]
  public static extern IntPtr CastToUserInfo(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToAccountInfo")]
  public static extern IntPtr CastToAccountInfo(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToServerError")]
  public static extern IntPtr CastToServerError(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToContact")]
  public static extern IntPtr CastToContact(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToArchiveItem")]
  public static extern IntPtr CastToArchiveItem(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_CastToServerMessageInfo")]
  public static extern IntPtr CastToServerMessageInfo(HandleRef jarg1);

  /// <summary>
  /// Takes two handles and an int and returns an int. The meaning of these integers is left to the
  /// native side and the callers.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_ProcessConnectReply")]
  public static extern int ProcessConnectReply(HandleRef jarg1, HandleRef jarg2, int jarg3);

  /// <summary>
  /// Pairs with DestroyCredManager. delete_CredManager further down is a separate entry point that
  /// takes the same kind of handle.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_CreateCredManager")]
  public static extern IntPtr CreateCredManager();

  [DllImport("ConnectClient", EntryPoint="CSharp_DestroyCredManager")]
  public static extern void DestroyCredManager(HandleRef jarg1);

  /// <summary>
  /// Takes five handles and a bool and returns an int. The progress and abort functions that follow
  /// take no compression handle, so they work on state the native library holds.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_SimpleCompress")]
  public static extern int SimpleCompress(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, bool jarg4, HandleRef jarg5, HandleRef jarg6);

  [DllImport("ConnectClient", EntryPoint="CSharp_GetCompressProgress")]
  public static extern float GetCompressProgress();

  [DllImport("ConnectClient", EntryPoint="CSharp_AbortCompression")]
  public static extern void AbortCompression(bool jarg1);

  /// <summary>
  /// Each _get function returns a native constant, a string here and an int for the QA values. Each
  /// call crosses into native code, so callers that use a constant often can cache it.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BO_TYPE_STRING_get")]
  public static extern string BO_TYPE_STRING_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_BO_TYPE_BOOL_get")]
  public static extern string BO_TYPE_BOOL_get();

  /// <summary>
  /// The QA constants are plain ints; ConnectAPI_QA_Interface above takes one int, and this class
  /// does not link the two.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_QA_MUNGE_API_get")]
  public static extern int QA_MUNGE_API_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_QA_MUNGE_XML_REPLY_get")]
  public static extern int QA_MUNGE_XML_REPLY_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_QA_MUNGE_DATA_SEND_get")]
  public static extern int QA_MUNGE_DATA_SEND_get();

  /// <summary>
  /// The field-name constants are grouped by prefix per data kind: share, invite, user info,
  /// account info, system message, contact and archive item. Each one is a separate native call.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_NAME_get")]
  public static extern string SHARE_FIELD_NAME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_DESCRIPTION_get")]
  public static extern string SHARE_FIELD_DESCRIPTION_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_ID_get")]
  public static extern string SHARE_FIELD_ID_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_IS_ARCHIVE_get")]
  public static extern string SHARE_FIELD_IS_ARCHIVE_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_LOCAL_FILE_get")]
  public static extern string SHARE_FIELD_LOCAL_FILE_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_DOWNLOAD_URL_get")]
  public static extern string SHARE_FIELD_DOWNLOAD_URL_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_CREATED_AT_get")]
  public static extern string SHARE_FIELD_CREATED_AT_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_UPDATED_AT_get")]
  public static extern string SHARE_FIELD_UPDATED_AT_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_SIZE_get")]
  public static extern string SHARE_FIELD_SIZE_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_ACTIVE_INVITES_get")]
  public static extern string SHARE_FIELD_ACTIVE_INVITES_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SHARE_FIELD_DOWNLOADS_get")]
  public static extern string SHARE_FIELD_DOWNLOADS_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_ID_get")]
  public static extern string INVITE_FIELD_ID_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_ADDRESS_LIST_get")]
  public static extern string INVITE_FIELD_ADDRESS_LIST_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_EXPIRATION_get")]
  public static extern string INVITE_FIELD_EXPIRATION_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_NOTE_get")]
  public static extern string INVITE_FIELD_NOTE_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_CREATED_AT_get")]
  public static extern string INVITE_FIELD_CREATED_AT_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_UPDATED_AT_get")]
  public static extern string INVITE_FIELD_UPDATED_AT_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_SHARE_ID_get")]
  public static extern string INVITE_FIELD_SHARE_ID_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_DOWNLOADS_get")]
  public static extern string INVITE_FIELD_DOWNLOADS_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_INVITE_FIELD_RESEND_get")]
  public static extern string INVITE_FIELD_RESEND_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_ID_get")]
  public static extern string USER_INFO_FIELD_ID_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_BWM_get")]
  public static extern string USER_INFO_FIELD_BWM_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_EMAIL_get")]
  public static extern string USER_INFO_FIELD_EMAIL_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_LAST_LOGIN_get")]
  public static extern string USER_INFO_FIELD_LAST_LOGIN_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_NAME_get")]
  public static extern string USER_INFO_FIELD_NAME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_EXPIRATION_get")]
  public static extern string USER_INFO_FIELD_EXPIRATION_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_BWU_get")]
  public static extern string USER_INFO_FIELD_BWU_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_MBW_get")]
  public static extern string USER_INFO_FIELD_MBW_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_SU_get")]
  public static extern string USER_INFO_FIELD_SU_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_MSS_get")]
  public static extern string USER_INFO_FIELD_MSS_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_SIG_get")]
  public static extern string USER_INFO_FIELD_SIG_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_PASS_get")]
  public static extern string USER_INFO_FIELD_PASS_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_CS_get")]
  public static extern string USER_INFO_FIELD_CS_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_COMP_TYPE_get")]
  public static extern string USER_INFO_FIELD_COMP_TYPE_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_USER_INFO_FIELD_GROUP_NAME_get")]
  public static extern string USER_INFO_FIELD_GROUP_NAME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_ACCOUNT_INFO_FIELD_EMAIL_get")]
  public static extern string ACCOUNT_INFO_FIELD_EMAIL_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_ACCOUNT_INFO_FIELD_PASSWORD_get")]
  public static extern string ACCOUNT_INFO_FIELD_PASSWORD_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_ACCOUNT_INFO_FIELD_NAME_get")]
  public static extern string ACCOUNT_INFO_FIELD_NAME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_ACCOUNT_INFO_FIELD_SERIAL_get")]
  public static extern string ACCOUNT_INFO_FIELD_SERIAL_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SYSTEM_INFO_MESSAGE_FIELD_SEVERITY_get")]
  public static extern string SYSTEM_INFO_MESSAGE_FIELD_SEVERITY_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SYSTEM_INFO_MESSAGE_FIELD_START_TIME_get")]
  public static extern string SYSTEM_INFO_MESSAGE_FIELD_START_TIME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SYSTEM_INFO_MESSAGE_FIELD_END_TIME_get")]
  public static extern string SYSTEM_INFO_MESSAGE_FIELD_END_TIME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SYSTEM_INFO_MESSAGE_FIELD_DURATION_get")]
  public static extern string SYSTEM_INFO_MESSAGE_FIELD_DURATION_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_SYSTEM_INFO_MESSAGE_FIELD_TEXT_get")]
  public static extern string SYSTEM_INFO_MESSAGE_FIELD_TEXT_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_CONTACT_FIELD_NAME_get")]
  public static extern string CONTACT_FIELD_NAME_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_CONTACT_FIELD_EMAIL_get")]
  public static extern string CONTACT_FIELD_EMAIL_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_CONTACT_FIELD_ID_get")]
  public static extern string CONTACT_FIELD_ID_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_ARCHIVE_ITEM_FIELD_PATH_get")]
  public static extern string ARCHIVE_ITEM_FIELD_PATH_get();

  [DllImport("ConnectClient", EntryPoint="CSharp_ARCHIVE_ITEM_FIELD_SIZE_get")]
  public static extern string ARCHIVE_ITEM_FIELD_SIZE_get();

/// <summary>
/// Upcast functions take and return IntPtr rather than HandleRef because they are called inside a
/// derived constructor's base(...) argument, as BasicObjectGroup does. At that point this is not
/// yet usable as a HandleRef owner. The result is the base-class pointer for the same native
/// object.
/// </summary>
[DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObjectUpcast")]
  public static extern IntPtr BasicDataObjectUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_BasicDataObject")]
  public static extern void delete_BasicDataObject(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_BasicDataObject")]
  public static extern IntPtr new_BasicDataObject();

  /// <summary>
  /// Two SetString overloads: the value arrives either as a native handle or as a managed string.
  /// Both take a string as their second argument.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_SetString__SWIG_0")]
  public static extern void BasicDataObject_SetString__SWIG_0(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_SetString__SWIG_1")]
  public static extern void BasicDataObject_SetString__SWIG_1(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_GetString")]
  public static extern string BasicDataObject_GetString(HandleRef jarg1, string jarg2);

  /// <summary>
  /// GetStringBytes returns a raw pointer, so no string conversion happens for it. SetStringBytes
  /// takes its value as a handle rather than a string.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_GetStringBytes")]
  public static extern IntPtr BasicDataObject_GetStringBytes(HandleRef jarg1, string jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_SetStringBytes")]
  public static extern void BasicDataObject_SetStringBytes(HandleRef jarg1, string jarg2, HandleRef jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_SetBool")]
  public static extern void BasicDataObject_SetBool(HandleRef jarg1, string jarg2, bool jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_GetBool")]
  public static extern bool BasicDataObject_GetBool(HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes two handles and returns nothing.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BasicDataObject_Merge")]
  public static extern void BasicDataObject_Merge(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// Each delete_ function frees one native object. The wrappers call it only while they own the
  /// memory and clear ownership before the call, so each object is deleted at most once through its
  /// wrapper.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_delete_BasicObject")]
  public static extern void delete_BasicObject(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_BasicObjectContainer")]
  public static extern void delete_BasicObjectContainer(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_BasicObjectContainer")]
  public static extern IntPtr new_BasicObjectContainer();

  /// <summary>
  /// Used by BasicObjectGroup's internal constructor to produce the pointer its BasicObject base
  /// stores.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BasicObjectGroupUpcast")]
  public static extern IntPtr BasicObjectGroupUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_BasicObjectGroup")]
  public static extern void delete_BasicObjectGroup(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_BasicObjectGroup")]
  public static extern IntPtr new_BasicObjectGroup();

  /// <summary>
  /// GetFirstObject and GetNextObject take only the group handle, so the iteration position lives
  /// in the native group. BasicObjectGroup turns a zero result into null.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BasicObjectGroup_GetFirstObject")]
  public static extern IntPtr BasicObjectGroup_GetFirstObject(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_BasicObjectGroup_GetNextObject")]
  public static extern IntPtr BasicObjectGroup_GetNextObject(HandleRef jarg1);

  /// <summary>
  /// The member is passed through BasicObject.getCPtr, so a null member arrives here as a zero
  /// handle.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_BasicObjectGroup_AddObject")]
  public static extern void BasicObjectGroup_AddObject(HandleRef jarg1, HandleRef jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectAccountInfoUpcast")]
  public static extern IntPtr ConnectAccountInfoUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectAccountInfo")]
  public static extern void delete_ConnectAccountInfo(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_ConnectAccountInfo")]
  public static extern IntPtr new_ConnectAccountInfo();

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectArchiveItemUpcast")]
  public static extern IntPtr ConnectArchiveItemUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectArchiveItem")]
  public static extern void delete_ConnectArchiveItem(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_ConnectArchiveItem")]
  public static extern IntPtr new_ConnectArchiveItem();

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectContactUpcast")]
  public static extern IntPtr ConnectContactUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectContact")]
  public static extern void delete_ConnectContact(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_ConnectContact")]
  public static extern IntPtr new_ConnectContact();

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectInviteUpcast")]
  public static extern IntPtr ConnectInviteUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectInvite")]
  public static extern void delete_ConnectInvite(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_ConnectInvite")]
  public static extern IntPtr new_ConnectInvite();

  /// <summary>
  /// No new_ConnectRequest is declared. The only other ConnectRequest functions here are the two
  /// CreateConnectRequest overloads.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectRequest")]
  public static extern void delete_ConnectRequest(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectServerErrorUpcast")]
  public static extern IntPtr ConnectServerErrorUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectServerError")]
  public static extern void delete_ConnectServerError(HandleRef jarg1);

  /// <summary>
  /// The error text comes back already marshalled to a managed string.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectServerError_GetError")]
  public static extern string ConnectServerError_GetError(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectShareUpcast")]
  public static extern IntPtr ConnectShareUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectShare")]
  public static extern void delete_ConnectShare(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_ConnectShare")]
  public static extern IntPtr new_ConnectShare();

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectSystemMessageInfoUpcast")]
  public static extern IntPtr ConnectSystemMessageInfoUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectSystemMessageInfo")]
  public static extern void delete_ConnectSystemMessageInfo(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_ConnectUserInfoUpcast")]
  public static extern IntPtr ConnectUserInfoUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_ConnectUserInfo")]
  public static extern void delete_ConnectUserInfo(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_ConnectUserInfo")]
  public static extern IntPtr new_ConnectUserInfo();

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_CredManager")]
  public static extern void delete_CredManager(HandleRef jarg1);

  /// <summary>
  /// SaveCredentials takes two strings, LoadCredentials takes two handles instead, and
  /// DeleteCredentials takes only the manager; all three return an int.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_CredManager_SaveCredentials")]
  public static extern int CredManager_SaveCredentials(HandleRef jarg1, string jarg2, string jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_CredManager_LoadCredentials")]
  public static extern int CredManager_LoadCredentials(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_CredManager_DeleteCredentials")]
  public static extern int CredManager_DeleteCredentials(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8StrUpcast")]
  public static extern IntPtr Utf8StrUpcast(IntPtr jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_delete_Utf8Str")]
  public static extern void delete_Utf8Str(HandleRef jarg1);

  /// <summary>
  /// Seven constructor overloads, numbered __SWIG_0 to __SWIG_6. They build from a uint, from
  /// nothing, from a string with or without a uint, and from a handle with or without a uint; there
  /// are two separate single-handle forms, _5 and _6.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_0")]
  public static extern IntPtr new_Utf8Str__SWIG_0(uint jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_1")]
  public static extern IntPtr new_Utf8Str__SWIG_1();

  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_2")]
  public static extern IntPtr new_Utf8Str__SWIG_2(string jarg1, uint jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_3")]
  public static extern IntPtr new_Utf8Str__SWIG_3(string jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_4")]
  public static extern IntPtr new_Utf8Str__SWIG_4(HandleRef jarg1, uint jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_5")]
  public static extern IntPtr new_Utf8Str__SWIG_5(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_new_Utf8Str__SWIG_6")]
  public static extern IntPtr new_Utf8Str__SWIG_6(HandleRef jarg1);

  /// <summary>
  /// Separate from delete_Utf8Str above, although both take the string's handle.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_Destroy")]
  public static extern void Utf8Str_Destroy(HandleRef jarg1);

  /// <summary>
  /// Assign from a managed string or from another handle; both return bool.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_assign__SWIG_0")]
  public static extern bool Utf8Str_assign__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_assign__SWIG_1")]
  public static extern bool Utf8Str_assign__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  /// <summary>
  /// The length is an unsigned 32-bit value, so it cannot be negative on the managed side.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_length")]
  public static extern uint Utf8Str_length(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_clear")]
  public static extern void Utf8Str_clear(HandleRef jarg1);

  /// <summary>
  /// Six append overloads: a handle with a count, a handle, a string with a count, a string, a
  /// single char and a single byte. Each returns bool.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_append__SWIG_0")]
  public static extern bool Utf8Str_append__SWIG_0(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_append__SWIG_1")]
  public static extern bool Utf8Str_append__SWIG_1(HandleRef jarg1, HandleRef jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_append__SWIG_2")]
  public static extern bool Utf8Str_append__SWIG_2(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_append__SWIG_3")]
  public static extern bool Utf8Str_append__SWIG_3(HandleRef jarg1, string jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_append__SWIG_4")]
  public static extern bool Utf8Str_append__SWIG_4(HandleRef jarg1, char jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_append__SWIG_5")]
  public static extern bool Utf8Str_append__SWIG_5(HandleRef jarg1, byte jarg2);

  /// <summary>
  /// c_str returns a marshalled managed string. buffer returns a raw pointer into native memory
  /// that is neither copied nor converted.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_c_str")]
  public static extern string Utf8Str_c_str(HandleRef jarg1);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_buffer")]
  public static extern IntPtr Utf8Str_buffer(HandleRef jarg1);

  /// <summary>
  /// The Encode and Decode functions return nothing, so any result is left in native state
  /// reachable through their handles. DecodeCrazy also has an overload that adds a uint.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_EncodeCrazy")]
  public static extern void Utf8Str_EncodeCrazy(HandleRef jarg1, string jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_DecodeCrazy__SWIG_0")]
  public static extern void Utf8Str_DecodeCrazy__SWIG_0(HandleRef jarg1, string jarg2);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_DecodeCrazy__SWIG_1")]
  public static extern void Utf8Str_DecodeCrazy__SWIG_1(HandleRef jarg1, string jarg2, uint jarg3);

  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_EncodeDataCrazy")]
  public static extern void Utf8Str_EncodeDataCrazy(HandleRef jarg1, HandleRef jarg2, uint jarg3);

  /// <summary>
  /// Takes a single char and returns nothing; the string is changed in place on the native side.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_ConvertSepsTo")]
  public static extern void Utf8Str_ConvertSepsTo(HandleRef jarg1, char jarg2);

  /// <summary>
  /// Takes two Utf8Str handles and returns nothing.
  /// </summary>
  [DllImport("ConnectClient", EntryPoint="CSharp_Utf8Str_GetFilenameFromPath")]
  public static extern void Utf8Str_GetFilenameFromPath(HandleRef jarg1, HandleRef jarg2);
}
