/// <summary>
/// Parser outcomes by position, with eParserNone at 0 and eErrorReturned at 5.
/// </summary>
public enum eConnectParserError {
  eParserNone,
  eLoginFailed,
  eXMLParseFailed,
  eReceivedUnexpectedResponseFromServer,
  eCouldNotGetDocumentRoot,
  eErrorReturned
}
