/// <summary>
/// Connection errors numbered by position, from eNone at 0 to eServerNotSpecified at 15.
/// </summary>
public enum eConnectionError {
  eNone,
  eCouldNotOpenSocket,
  eCouldNotConnect,
  eCouldNotPostRequest,
  eCouldNotSendRequest,
  eCouldNotQueryInfo,
  eErrorReadingData,
  eNoCAFile,
  eCAFail_UsingPeer,
  eCertError,
  eBadParam,
  eUnsupportedAction,
  eWrongObjectType,
  eMissingRequiredField,
  eCurlPerformError,
  eServerNotSpecified
}
