/// <summary>
/// Credential results by position, from eCredNoError at 0 to eCredAccessProblem at 6.
/// </summary>
public enum ConnectCredResult {
  eCredNoError,
  eCredFail,
  eCredCreateKeyFail,
  eCredWriteFail,
  eCredReadFail,
  eCredNoData,
  eCredAccessProblem
}
