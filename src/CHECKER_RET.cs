/// <summary>
/// DoCheck casts native integers to these, so cr_None is 0 and cr_Error 4.
/// </summary>
public enum CHECKER_RET {
  cr_None,
  cr_CouldNotReachServer,
  cr_HTML_Error,
  cr_Bad_Data,
  cr_Error
}
