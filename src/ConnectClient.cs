/*
 * Exposes native library entry points as static methods: byte-array helpers, factories for
 * request, string, group and credential objects, casts from BasicObject to specific wrappers,
 * request sending and reply parsing, compression, and field-name constants. Every method that
 * returns an object wraps the native pointer with ownership false, so the managed wrapper never
 * deletes that native object, and a zero pointer becomes null. Three calls, ConnectSendRequest,
 * ProcessConnectReply and SimpleCompress, check a pending-exception slot right after the native
 * call returns and rethrow it in managed code.
 */
using System;

public class ConnectClient {
  /// <summary>
  /// The returned wrapper does not own the buffer. Release it with delete_charArray, because
  /// dropping the wrapper releases nothing.
  /// </summary>
  public static SWIGTYPE_p_unsigned_char new_charArray(int nelements) {
    IntPtr cPtr = ConnectClientPINVOKE.new_charArray(nelements);
    SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
    return ret;
  }

  public static void delete_charArray(SWIGTYPE_p_unsigned_char ary) {
    ConnectClientPINVOKE.delete_charArray(SWIGTYPE_p_unsigned_char.getCPtr(ary));
  }

  /// <summary>
  /// The index goes straight to the native call with no range check on this side, so callers must
  /// keep it below the size given to new_charArray.
  /// </summary>
  public static byte charArray_getitem(SWIGTYPE_p_unsigned_char ary, int index) {
    byte ret = ConnectClientPINVOKE.charArray_getitem(SWIGTYPE_p_unsigned_char.getCPtr(ary), index);
    return ret;
  }

  public static void charArray_setitem(SWIGTYPE_p_unsigned_char ary, int index, byte value) {
    ConnectClientPINVOKE.charArray_setitem(SWIGTYPE_p_unsigned_char.getCPtr(ary), index, value);
  }

  /// <summary>
  /// Ownership is false, so disposing the returned group does not delete the native group.
  /// </summary>
  public static BasicObjectGroup CreateBOG() {
    IntPtr cPtr = ConnectClientPINVOKE.CreateBOG();
    BasicObjectGroup ret = (cPtr == IntPtr.Zero) ? null : new BasicObjectGroup(cPtr, false);
    return ret;
  }

  public static Utf8Str CreateUtf8Str() {
    IntPtr cPtr = ConnectClientPINVOKE.CreateUtf8Str();
    Utf8Str ret = (cPtr == IntPtr.Zero) ? null : new Utf8Str(cPtr, false);
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native cast becomes null, so test the result before use. A null obj is
  /// sent as a zero handle.
  /// </summary>
  public static Utf8Str CastToUtf8Str(BasicObject obj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToUtf8Str(BasicObject.getCPtr(obj));
    Utf8Str ret = (cPtr == IntPtr.Zero) ? null : new Utf8Str(cPtr, false);
    return ret;
  }

  public static void InitConnectAPI(string client_id) {
    ConnectClientPINVOKE.InitConnectAPI(client_id);
  }

  /// <summary>
  /// The enum is sent as its int value. This overload sends serial; the next overload leaves it
  /// out.
  /// </summary>
  public static ConnectRequest CreateConnectRequest(eActionType t, string server, string user, string pass, string serial) {
    IntPtr cPtr = ConnectClientPINVOKE.CreateConnectRequest__SWIG_0((int)t, server, user, pass, serial);
    ConnectRequest ret = (cPtr == IntPtr.Zero) ? null : new ConnectRequest(cPtr, false);
    return ret;
  }

  public static ConnectRequest CreateConnectRequest(eActionType t, string server, string user, string pass) {
    IntPtr cPtr = ConnectClientPINVOKE.CreateConnectRequest__SWIG_1((int)t, server, user, pass);
    ConnectRequest ret = (cPtr == IntPtr.Zero) ? null : new ConnectRequest(cPtr, false);
    return ret;
  }

  public static eConnectionError ConnectSendRequest(ConnectRequest action, BasicObject arg1, BasicObjectContainer xmlReply) {
    // After the native call returns, any exception recorded on the native side is rethrown here.
    // If none is pending, the error code is returned.
    eConnectionError ret = (eConnectionError)ConnectClientPINVOKE.ConnectSendRequest(ConnectRequest.getCPtr(action), BasicObject.getCPtr(arg1), BasicObjectContainer.getCPtr(xmlReply));
    if (ConnectClientPINVOKE.SWIGPendingException.Pending) throw ConnectClientPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void AbortConnectRequest() {
    ConnectClientPINVOKE.AbortConnectRequest();
  }

  public static void ConnectAPI_QA_Interface(int code) {
    ConnectClientPINVOKE.ConnectAPI_QA_Interface(code);
  }

  public static float GetConnectTransferProgress() {
    float ret = ConnectClientPINVOKE.GetConnectTransferProgress();
    return ret;
  }

  /// <summary>
  /// buffer_len goes to the native side as a pointer, not as a value.
  /// </summary>
  public static bool GetCAPath(string path_to_crt, SWIGTYPE_p_unsigned_long buffer_len) {
    bool ret = ConnectClientPINVOKE.GetCAPath(path_to_crt, SWIGTYPE_p_unsigned_long.getCPtr(buffer_len));
    return ret;
  }

  /// <summary>
  /// Each CastTo method has the same shape: an upcast handle goes in, a typed wrapper that never
  /// owns its object comes out, and a zero pointer gives null.
  /// </summary>
  public static ConnectShare CastToShare(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToShare(BasicObject.getCPtr(pObj));
    ConnectShare ret = (cPtr == IntPtr.Zero) ? null : new ConnectShare(cPtr, false);
    return ret;
  }

  public static ConnectInvite CastToInvite(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToInvite(BasicObject.getCPtr(pObj));
    ConnectInvite ret = (cPtr == IntPtr.Zero) ? null : new ConnectInvite(cPtr, false);
    return ret;
  }

  public static ConnectUserInfo CastToUserInfo(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToUserInfo(BasicObject.getCPtr(pObj));
    ConnectUserInfo ret = (cPtr == IntPtr.Zero) ? null : new ConnectUserInfo(cPtr, false);
    return ret;
  }

  public static ConnectAccountInfo CastToAccountInfo(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToAccountInfo(BasicObject.getCPtr(pObj));
    ConnectAccountInfo ret = (cPtr == IntPtr.Zero) ? null : new ConnectAccountInfo(cPtr, false);
    return ret;
  }

  public static ConnectServerError CastToServerError(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToServerError(BasicObject.getCPtr(pObj));
    ConnectServerError ret = (cPtr == IntPtr.Zero) ? null : new ConnectServerError(cPtr, false);
    return ret;
  }

  public static ConnectContact CastToContact(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToContact(BasicObject.getCPtr(pObj));
    ConnectContact ret = (cPtr == IntPtr.Zero) ? null : new ConnectContact(cPtr, false);
    return ret;
  }

  public static ConnectArchiveItem CastToArchiveItem(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToArchiveItem(BasicObject.getCPtr(pObj));
    ConnectArchiveItem ret = (cPtr == IntPtr.Zero) ? null : new ConnectArchiveItem(cPtr, false);
    return ret;
  }

  public static ConnectSystemMessageInfo CastToServerMessageInfo(BasicObject pObj) {
    IntPtr cPtr = ConnectClientPINVOKE.CastToServerMessageInfo(BasicObject.getCPtr(pObj));
    ConnectSystemMessageInfo ret = (cPtr == IntPtr.Zero) ? null : new ConnectSystemMessageInfo(cPtr, false);
    return ret;
  }

  /// <summary>
  /// type is sent as its int value. As in ConnectSendRequest, a pending native exception is
  /// rethrown before the parser error code is returned.
  /// </summary>
  public static eConnectParserError ProcessConnectReply(BasicObjectGroup objCont, BasicObjectContainer xml, eActionType type) {
    eConnectParserError ret = (eConnectParserError)ConnectClientPINVOKE.ProcessConnectReply(BasicObjectGroup.getCPtr(objCont), BasicObjectContainer.getCPtr(xml), (int)type);
    if (ConnectClientPINVOKE.SWIGPendingException.Pending) throw ConnectClientPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper does not own the manager, so release goes through DestroyCredManager and
  /// not through the wrapper or garbage collection.
  /// </summary>
  public static CredManager CreateCredManager() {
    IntPtr cPtr = ConnectClientPINVOKE.CreateCredManager();
    CredManager ret = (cPtr == IntPtr.Zero) ? null : new CredManager(cPtr, false);
    return ret;
  }

  public static void DestroyCredManager(CredManager pManager) {
    ConnectClientPINVOKE.DestroyCredManager(CredManager.getCPtr(pManager));
  }

  /// <summary>
  /// f_Progress and userData are opaque pointer wrappers passed through unchanged, and getCPtr
  /// turns a null for either into a zero handle. A pending native exception is rethrown before the
  /// error code is returned.
  /// </summary>
  public static CompressorError SimpleCompress(BasicObjectGroup bog, Utf8Str destFile, Utf8Str utf8Password, bool useZip, SWIGTYPE_p_f_float_q_const__Utf8Str_p_void__void f_Progress, SWIGTYPE_p_void userData) {
    CompressorError ret = (CompressorError)ConnectClientPINVOKE.SimpleCompress(BasicObjectGroup.getCPtr(bog), Utf8Str.getCPtr(destFile), Utf8Str.getCPtr(utf8Password), useZip, SWIGTYPE_p_f_float_q_const__Utf8Str_p_void__void.getCPtr(f_Progress), SWIGTYPE_p_void.getCPtr(userData));
    if (ConnectClientPINVOKE.SWIGPendingException.Pending) throw ConnectClientPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call reads a fresh float from the native side; nothing is cached here.
  /// </summary>
  public static float GetCompressProgress() {
    float ret = ConnectClientPINVOKE.GetCompressProgress();
    return ret;
  }

  public static void AbortCompression(bool arg0) {
    ConnectClientPINVOKE.AbortCompression(arg0);
  }

  /// <summary>
  /// These values are fetched from the native library once, during type initialization, and do not
  /// change afterwards.
  /// </summary>
  public static readonly string BO_TYPE_STRING = ConnectClientPINVOKE.BO_TYPE_STRING_get();
  public static readonly string BO_TYPE_BOOL = ConnectClientPINVOKE.BO_TYPE_BOOL_get();
  public static readonly int QA_MUNGE_API = ConnectClientPINVOKE.QA_MUNGE_API_get();
  public static readonly int QA_MUNGE_XML_REPLY = ConnectClientPINVOKE.QA_MUNGE_XML_REPLY_get();
  public static readonly int QA_MUNGE_DATA_SEND = ConnectClientPINVOKE.QA_MUNGE_DATA_SEND_get();
  public static readonly string SHARE_FIELD_NAME = ConnectClientPINVOKE.SHARE_FIELD_NAME_get();
  public static readonly string SHARE_FIELD_DESCRIPTION = ConnectClientPINVOKE.SHARE_FIELD_DESCRIPTION_get();
  public static readonly string SHARE_FIELD_ID = ConnectClientPINVOKE.SHARE_FIELD_ID_get();
  public static readonly string SHARE_FIELD_IS_ARCHIVE = ConnectClientPINVOKE.SHARE_FIELD_IS_ARCHIVE_get();
  public static readonly string SHARE_FIELD_LOCAL_FILE = ConnectClientPINVOKE.SHARE_FIELD_LOCAL_FILE_get();
  public static readonly string SHARE_FIELD_DOWNLOAD_URL = ConnectClientPINVOKE.SHARE_FIELD_DOWNLOAD_URL_get();
  public static readonly string SHARE_FIELD_CREATED_AT = ConnectClientPINVOKE.SHARE_FIELD_CREATED_AT_get();
  public static readonly string SHARE_FIELD_UPDATED_AT = ConnectClientPINVOKE.SHARE_FIELD_UPDATED_AT_get();
  public static readonly string SHARE_FIELD_SIZE = ConnectClientPINVOKE.SHARE_FIELD_SIZE_get();
  public static readonly string SHARE_FIELD_ACTIVE_INVITES = ConnectClientPINVOKE.SHARE_FIELD_ACTIVE_INVITES_get();
  public static readonly string SHARE_FIELD_DOWNLOADS = ConnectClientPINVOKE.SHARE_FIELD_DOWNLOADS_get();
  public static readonly string INVITE_FIELD_ID = ConnectClientPINVOKE.INVITE_FIELD_ID_get();
  public static readonly string INVITE_FIELD_ADDRESS_LIST = ConnectClientPINVOKE.INVITE_FIELD_ADDRESS_LIST_get();
  public static readonly string INVITE_FIELD_EXPIRATION = ConnectClientPINVOKE.INVITE_FIELD_EXPIRATION_get();
  public static readonly string INVITE_FIELD_NOTE = ConnectClientPINVOKE.INVITE_FIELD_NOTE_get();
  public static readonly string INVITE_FIELD_CREATED_AT = ConnectClientPINVOKE.INVITE_FIELD_CREATED_AT_get();
  public static readonly string INVITE_FIELD_UPDATED_AT = ConnectClientPINVOKE.INVITE_FIELD_UPDATED_AT_get();
  public static readonly string INVITE_FIELD_SHARE_ID = ConnectClientPINVOKE.INVITE_FIELD_SHARE_ID_get();
  public static readonly string INVITE_FIELD_DOWNLOADS = ConnectClientPINVOKE.INVITE_FIELD_DOWNLOADS_get();
  public static readonly string INVITE_FIELD_RESEND = ConnectClientPINVOKE.INVITE_FIELD_RESEND_get();
  public static readonly string USER_INFO_FIELD_ID = ConnectClientPINVOKE.USER_INFO_FIELD_ID_get();
  public static readonly string USER_INFO_FIELD_BWM = ConnectClientPINVOKE.USER_INFO_FIELD_BWM_get();
  public static readonly string USER_INFO_FIELD_EMAIL = ConnectClientPINVOKE.USER_INFO_FIELD_EMAIL_get();
  public static readonly string USER_INFO_FIELD_LAST_LOGIN = ConnectClientPINVOKE.USER_INFO_FIELD_LAST_LOGIN_get();
  public static readonly string USER_INFO_FIELD_NAME = ConnectClientPINVOKE.USER_INFO_FIELD_NAME_get();
  public static readonly string USER_INFO_FIELD_EXPIRATION = ConnectClientPINVOKE.USER_INFO_FIELD_EXPIRATION_get();
  public static readonly string USER_INFO_FIELD_BWU = ConnectClientPINVOKE.USER_INFO_FIELD_BWU_get();
  public static readonly string USER_INFO_FIELD_MBW = ConnectClientPINVOKE.USER_INFO_FIELD_MBW_get();
  public static readonly string USER_INFO_FIELD_SU = ConnectClientPINVOKE.USER_INFO_FIELD_SU_get();
  public static readonly string USER_INFO_FIELD_MSS = ConnectClientPINVOKE.USER_INFO_FIELD_MSS_get();
  public static readonly string USER_INFO_FIELD_SIG = ConnectClientPINVOKE.USER_INFO_FIELD_SIG_get();
  public static readonly string USER_INFO_FIELD_PASS = ConnectClientPINVOKE.USER_INFO_FIELD_PASS_get();
  public static readonly string USER_INFO_FIELD_CS = ConnectClientPINVOKE.USER_INFO_FIELD_CS_get();
  public static readonly string USER_INFO_FIELD_COMP_TYPE = ConnectClientPINVOKE.USER_INFO_FIELD_COMP_TYPE_get();
  public static readonly string USER_INFO_FIELD_GROUP_NAME = ConnectClientPINVOKE.USER_INFO_FIELD_GROUP_NAME_get();
  public static readonly string ACCOUNT_INFO_FIELD_EMAIL = ConnectClientPINVOKE.ACCOUNT_INFO_FIELD_EMAIL_get();
  public static readonly string ACCOUNT_INFO_FIELD_PASSWORD = ConnectClientPINVOKE.ACCOUNT_INFO_FIELD_PASSWORD_get();
  public static readonly string ACCOUNT_INFO_FIELD_NAME = ConnectClientPINVOKE.ACCOUNT_INFO_FIELD_NAME_get();
  public static readonly string ACCOUNT_INFO_FIELD_SERIAL = ConnectClientPINVOKE.ACCOUNT_INFO_FIELD_SERIAL_get();
  public static readonly string SYSTEM_INFO_MESSAGE_FIELD_SEVERITY = ConnectClientPINVOKE.SYSTEM_INFO_MESSAGE_FIELD_SEVERITY_get();
  public static readonly string SYSTEM_INFO_MESSAGE_FIELD_START_TIME = ConnectClientPINVOKE.SYSTEM_INFO_MESSAGE_FIELD_START_TIME_get();
  public static readonly string SYSTEM_INFO_MESSAGE_FIELD_END_TIME = ConnectClientPINVOKE.SYSTEM_INFO_MESSAGE_FIELD_END_TIME_get();
  public static readonly string SYSTEM_INFO_MESSAGE_FIELD_DURATION = ConnectClientPINVOKE.SYSTEM_INFO_MESSAGE_FIELD_DURATION_get();
  public static readonly string SYSTEM_INFO_MESSAGE_FIELD_TEXT = ConnectClientPINVOKE.SYSTEM_INFO_MESSAGE_FIELD_TEXT_get();
  public static readonly string CONTACT_FIELD_NAME = ConnectClientPINVOKE.CONTACT_FIELD_NAME_get();
  public static readonly string CONTACT_FIELD_EMAIL = ConnectClientPINVOKE.CONTACT_FIELD_EMAIL_get();
  public static readonly string CONTACT_FIELD_ID = ConnectClientPINVOKE.CONTACT_FIELD_ID_get();
  public static readonly string ARCHIVE_ITEM_FIELD_PATH = ConnectClientPINVOKE.ARCHIVE_ITEM_FIELD_PATH_get();
  public static readonly string ARCHIVE_ITEM_FIELD_SIZE = ConnectClientPINVOKE.ARCHIVE_ITEM_FIELD_SIZE_get();
}
