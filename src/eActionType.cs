/// <summary>
/// Action kinds, valued by position from eCreateShare at 0 to eGetServerInfo at 17.
/// </summary>
public enum eActionType {
  eCreateShare,
  eDeleteShare,
  eUpdateShare,
  eGetShareList,
  eGetShareContent,
  eCreateInvite,
  eDeleteInvite,
  eUpdateInvite,
  eGetInviteList,
  eRequestAccount,
  eGetContactList,
  eGetEnterpriseContactList,
  eUpdateContact,
  eDeleteContact,
  eCreateContact,
  eGetUserInfo,
  eUpdateUserInfo,
  eGetServerInfo
}
