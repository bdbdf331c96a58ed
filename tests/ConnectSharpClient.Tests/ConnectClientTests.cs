/*
 * Runs the client library against a service reached through the ServiceTest base, which supplies
 * CreateAccount, the Email and Password, a working folder and the Send, SendFirst and SendOnly
 * helpers. Each test builds request objects the way the application's screens do, sends them, and
 * checks the reply objects as well as the error codes for bad input: eConnectionError for requests
 * refused before sending, eConnectParserError for replies that report a failure. One test uses the
 * local zip compressor and its static abort switch, and one writes stored credentials, so both put
 * that state back before they end.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace ConnectSharpClient.Tests
{
	public class ConnectClientTests : ServiceTest
	{
		[Fact]
		public void LogIn()
		{
			// Send takes a different login as two extra arguments, as in the wrong-password case
			// below.
			CreateAccount();

			ConnectUserInfo user_info = ConnectClient.CastToUserInfo( SendFirst( eActionType.eGetUserInfo, null ) );
			Assert.Equal( Email, user_info.GetString( ConnectClient.USER_INFO_FIELD_EMAIL ) );
			Assert.Equal( "Free", user_info.GetString( ConnectClient.USER_INFO_FIELD_GROUP_NAME ) );
			Assert.Equal( "zip", user_info.GetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE ) );

			BasicObjectGroup group;
			// A wrong password comes back from the reply parser as eLoginFailed and leaves the
			// group empty, so GetFirstObject gives null.
			Assert.Equal( eConnectParserError.eLoginFailed, Send( eActionType.eGetUserInfo, null, out group, Email, "wrong" ) );
			Assert.Null( group.GetFirstObject() );

			// An empty server string makes ConnectSendRequest fail with eServerNotSpecified, which
			// Utils.CheckRequestError reports as the server not being reached.
			ConnectRequest request = ConnectClient.CreateConnectRequest( eActionType.eGetUserInfo, "", Email, Password );
			Assert.Equal( eConnectionError.eServerNotSpecified, ConnectClient.ConnectSendRequest( request, null, new BasicObjectContainer() ) );
		}

		[Fact]
		public void ShareFileAndListIt()
		{
			CreateAccount();
			ConnectShare share = ShareFile( "notes.txt", "twelve bytes" );

			// The name is read as raw bytes and decoded with FromUtf8, the way non-ASCII names are
			// read; "twelve bytes" is 12 ASCII characters, hence a size of "12".
			Assert.Equal( "notes.txt", Utils.FromUtf8( share.GetStringBytes( ConnectClient.SHARE_FIELD_NAME ) ) );
			Assert.Equal( "12", share.GetString( ConnectClient.SHARE_FIELD_SIZE ) );
			string id = share.GetString( ConnectClient.SHARE_FIELD_ID );
			// The download URL is expected as a relative path built from the share ID.
			Assert.Equal( "/download/" + id, share.GetString( ConnectClient.SHARE_FIELD_DOWNLOAD_URL ) );

			BasicObjectGroup list;
			Assert.Equal( eConnectParserError.eParserNone, Send( eActionType.eGetShareList, null, out list ) );
			Assert.Equal( id, ConnectClient.CastToShare( list.GetFirstObject() ).GetString( ConnectClient.SHARE_FIELD_ID ) );
			// GetNextObject after the only share gives null, which shows the list holds exactly
			// one share.
			Assert.Null( list.GetNextObject() );
		}

		/// <summary>
		/// Wraps each path in a Utf8Str inside a group, the form in which SimpleCompress takes its
		/// inputs.
		/// </summary>
		private static BasicObjectGroup Paths( params string[] paths )
		{
			var group = new BasicObjectGroup();
			foreach( string path in paths )
			{
				Utf8Str str = ConnectClient.CreateUtf8Str();
				str.assign( path );
				group.AddObject( str );
			}
			return group;
		}

		[Fact]
		public void CompressSeveralFilesIntoOneArchive()
		{
			string archive = Path.Combine( m_dir, "both.zip" );
			BasicObjectGroup paths = Paths( WriteFile( "a.txt", "first" ), WriteFile( "b.txt", "second" ) );

			// The abort switch is static, so it is cleared first in case an earlier run left it
			// set.
			ConnectClient.AbortCompression( false );
			// With true as the fourth argument and an empty password a zip is written; its entries
			// hold only the file names, and they are sorted before the compare so their order in
			// the archive does not matter.
			Assert.Equal( CompressorError.eCompressNoError, ConnectClient.SimpleCompress( paths, new Utf8Str( archive ), new Utf8Str(), true, null, null ) );
			using( ZipArchive zip = ZipFile.OpenRead( archive ) )
			{
				Assert.Equal( new[] { "a.txt", "b.txt" }, zip.Entries.Select( entry => entry.FullName ).OrderBy( name => name ) );
				using( var reader = new StreamReader( zip.GetEntry( "b.txt" ).Open() ) )
					Assert.Equal( "second", reader.ReadToEnd() );
			}
			// Each refused case gets its own code: false for the fourth argument or a non-empty
			// password gives eCompressUnsupported, and a path that does not exist gives
			// eCompressReadFail.
			Assert.Equal( CompressorError.eCompressUnsupported, ConnectClient.SimpleCompress( paths, new Utf8Str( archive ), new Utf8Str(), false, null, null ) );
			Assert.Equal( CompressorError.eCompressUnsupported, ConnectClient.SimpleCompress( paths, new Utf8Str( archive ), new Utf8Str( "pw" ), true, null, null ) );
			Assert.Equal( CompressorError.eCompressReadFail, ConnectClient.SimpleCompress( Paths( Path.Combine( m_dir, "missing.txt" ) ), new Utf8Str( archive ), new Utf8Str(), true, null, null ) );

			// The archive is deleted first so that File.Exists below shows the aborted run left no
			// file behind.
			File.Delete( archive );
			ConnectClient.AbortCompression( true );
			try
			{
				Assert.Equal( CompressorError.eCompressAborted, ConnectClient.SimpleCompress( paths, new Utf8Str( archive ), new Utf8Str(), true, null, null ) );
				Assert.False( File.Exists( archive ) );
			}
			finally
			{
				// Clearing the switch in finally keeps a failed assertion from leaving every later
				// compression aborted.
				ConnectClient.AbortCompression( false );
			}
		}

		[Fact]
		public void EditFile()
		{
			CreateAccount();
			string id = ShareFile( "old.txt", "x" ).GetString( ConnectClient.SHARE_FIELD_ID );

			// As EditFile.ClickSave sends it and reads the reply.
			var info = new ConnectShare();
			// Non-ASCII text goes in as UTF-8 bytes through SetStringBytes, here an umlaut and a
			// euro sign.
			info.SetStringBytes( ConnectClient.SHARE_FIELD_NAME, Utils.ToUtf8( "Übersicht €.txt" ) );
			info.SetStringBytes( ConnectClient.SHARE_FIELD_DESCRIPTION, Utils.ToUtf8( "zwei\nZeilen" ) );
			info.SetString( ConnectClient.SHARE_FIELD_ID, id );
			BasicObjectGroup group;
			Assert.Equal( eConnectParserError.eParserNone, Send( eActionType.eUpdateShare, info, out group ) );
			info.Merge( ConnectClient.CastToShare( group.GetFirstObject() ) );
			Assert.Equal( "Übersicht €.txt", Utils.FromUtf8( info.GetStringBytes( ConnectClient.SHARE_FIELD_NAME ) ) );
			Assert.Equal( "zwei\nZeilen", Utils.FromUtf8( info.GetStringBytes( ConnectClient.SHARE_FIELD_DESCRIPTION ) ) );

			BasicObjectGroup list;
			Send( eActionType.eGetShareList, null, out list );
			// The list is fetched again to show the service stored the new description and did not
			// only echo it back in the reply.
			Assert.Equal( "zwei\nZeilen", Utils.FromUtf8( ConnectClient.CastToShare( list.GetFirstObject() ).GetStringBytes( ConnectClient.SHARE_FIELD_DESCRIPTION ) ) );

			info.SetString( ConnectClient.SHARE_FIELD_ID, "999" );
			// An unknown ID gives eErrorReturned; the reply's first object is then a server error
			// whose text names the ID, and casting it to a share gives null.
			Assert.Equal( eConnectParserError.eErrorReturned, Send( eActionType.eUpdateShare, info, out group ) );
			Assert.Null( ConnectClient.CastToShare( group.GetFirstObject() ) );
			Assert.Contains( "999", ConnectClient.CastToServerError( group.GetFirstObject() ).GetError() );
		}

		[Fact]
		public void DeleteFileAndItsInvites()
		{
			CreateAccount();
			string id = ShareFile( "gone.txt", "x" ).GetString( ConnectClient.SHARE_FIELD_ID );
			string kept = ShareFile( "kept.txt", "y" ).GetString( ConnectClient.SHARE_FIELD_ID );
			// One invite on each share lets the checks below tell the invite of the deleted share
			// from that of the kept one.
			SendFirst( eActionType.eCreateInvite, Invite( id, "bob@example.test" ) );
			SendFirst( eActionType.eCreateInvite, Invite( kept, "bob@example.test" ) );

			var share = new ConnectShare();
			share.SetString( ConnectClient.SHARE_FIELD_ID, id );
			BasicObjectGroup group;
			Assert.Equal( eConnectParserError.eParserNone, Send( eActionType.eDeleteShare, share, out group ) );

			Assert.Equal( kept, ConnectClient.CastToShare( SendFirst( eActionType.eGetShareList, null ) ).GetString( ConnectClient.SHARE_FIELD_ID ) );
			Send( eActionType.eGetInviteList, null, out group );
			// Only the kept share's invite is left, so deleting a share also takes away the
			// invites made for it.
			Assert.Equal( kept, ConnectClient.CastToInvite( group.GetFirstObject() ).GetString( ConnectClient.INVITE_FIELD_SHARE_ID ) );
			Assert.Null( group.GetNextObject() );
			// Deleting the same share a second time comes back as a server error.
			Assert.Equal( eConnectParserError.eErrorReturned, Send( eActionType.eDeleteShare, share, out group ) );
		}

		[Fact]
		public void InviteAndResend()
		{
			CreateAccount();
			string share_id = ShareFile( "shared.txt", "x" ).GetString( ConnectClient.SHARE_FIELD_ID );

			// An invite with no address is refused before sending with eMissingRequiredField,
			// while one for an unknown share reaches the service and comes back as eErrorReturned.
			Assert.Equal( eConnectionError.eMissingRequiredField, SendOnly( eActionType.eCreateInvite, Invite( share_id, null ) ) );
			BasicObjectGroup group;
			Assert.Equal( eConnectParserError.eErrorReturned, Send( eActionType.eCreateInvite, Invite( "999", "bob@example.test" ), out group ) );

			string id = ConnectClient.CastToInvite( SendFirst( eActionType.eCreateInvite, Invite( share_id, "bob@example.test" ) ) ).GetString( ConnectClient.INVITE_FIELD_ID );
			ConnectInvite listed = ConnectClient.CastToInvite( SendFirst( eActionType.eGetInviteList, null ) );
			Assert.Equal( id, listed.GetString( ConnectClient.INVITE_FIELD_ID ) );
			Assert.Equal( share_id, listed.GetString( ConnectClient.INVITE_FIELD_SHARE_ID ) );
			Assert.Equal( "bob@example.test", listed.GetString( ConnectClient.INVITE_FIELD_ADDRESS_LIST ) );
			// The count of active invites on the share comes back as the string "1".
			Assert.Equal( "1", ConnectClient.CastToShare( SendFirst( eActionType.eGetShareList, null ) ).GetString( ConnectClient.SHARE_FIELD_ACTIVE_INVITES ) );

			// As SearchControl.ClickResend builds it.
			var resend = new ConnectInvite();
			resend.SetString( ConnectClient.INVITE_FIELD_ID, id );
			resend.SetBool( ConnectClient.INVITE_FIELD_RESEND, true );
			// A resend replies with the invite it was sent for; an unknown ID below gives a server
			// error instead.
			Assert.Equal( id, ConnectClient.CastToInvite( SendFirst( eActionType.eUpdateInvite, resend ) ).GetString( ConnectClient.INVITE_FIELD_ID ) );
			resend.SetString( ConnectClient.INVITE_FIELD_ID, "999" );
			Assert.Equal( eConnectParserError.eErrorReturned, Send( eActionType.eUpdateInvite, resend, out group ) );
		}

		[Fact]
		public void ExpireAndResetInvites()
		{
			CreateAccount();
			string share_id = ShareFile( "shared.txt", "x" ).GetString( ConnectClient.SHARE_FIELD_ID );
			string expired_id = ConnectClient.CastToInvite( SendFirst( eActionType.eCreateInvite, Invite( share_id, "bob@example.test" ) ) ).GetString( ConnectClient.INVITE_FIELD_ID );
			string reset_id = ConnectClient.CastToInvite( SendFirst( eActionType.eCreateInvite, Invite( share_id, "eve@example.test" ) ) ).GetString( ConnectClient.INVITE_FIELD_ID );

			// As SearchControl.ClickExpire builds it.
			var expire = new ConnectInvite();
			expire.SetString( ConnectClient.INVITE_FIELD_ID, expired_id );
			// The expiration is a yyyy-MM-dd string holding today's date.
			expire.SetString( ConnectClient.INVITE_FIELD_EXPIRATION, DateTime.Today.ToString( "yyyy-MM-dd" ) );
			SendFirst( eActionType.eUpdateInvite, expire );

			// As AddInvite.ClickSend builds it while isResetting.
			ConnectInvite reset = Invite( share_id, "carl@example.test, dora@example.test" );
			// With the ID of an existing invite and eUpdateInvite, the invite's addresses and note
			// are replaced; the addresses stay one comma-separated string.
			reset.SetString( ConnectClient.INVITE_FIELD_ID, reset_id );
			reset.SetStringBytes( ConnectClient.INVITE_FIELD_NOTE, Utils.ToUtf8( "Grüße" ) );
			Assert.Equal( "carl@example.test, dora@example.test", ConnectClient.CastToInvite( SendFirst( eActionType.eUpdateInvite, reset ) ).GetString( ConnectClient.INVITE_FIELD_ADDRESS_LIST ) );

			BasicObjectGroup group;
			Send( eActionType.eGetInviteList, null, out group );
			// The list is expected in creation order: the expired invite first, with its address
			// unchanged, then the reset one with its new addresses and note.
			ConnectInvite first = ConnectClient.CastToInvite( group.GetFirstObject() );
			Assert.Equal( DateTime.Today.ToString( "yyyy-MM-dd" ), first.GetString( ConnectClient.INVITE_FIELD_EXPIRATION ) );
			Assert.Equal( "bob@example.test", first.GetString( ConnectClient.INVITE_FIELD_ADDRESS_LIST ) );
			ConnectInvite second = ConnectClient.CastToInvite( group.GetNextObject() );
			Assert.Equal( reset_id, second.GetString( ConnectClient.INVITE_FIELD_ID ) );
			Assert.Equal( "carl@example.test, dora@example.test", second.GetString( ConnectClient.INVITE_FIELD_ADDRESS_LIST ) );
			Assert.Equal( "Grüße", Utils.FromUtf8( second.GetStringBytes( ConnectClient.INVITE_FIELD_NOTE ) ) );
		}

		[Fact]
		public void EditAccount()
		{
			CreateAccount();
			var info = new ConnectUserInfo();
			info.SetStringBytes( ConnectClient.USER_INFO_FIELD_NAME, Utils.ToUtf8( "Ann Größe" ) );
			info.SetStringBytes( ConnectClient.USER_INFO_FIELD_SIG, Utils.ToUtf8( "Grüße" ) );
			info.SetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE, "sitx" );
			info.SetBool( ConnectClient.USER_INFO_FIELD_CS, true );
			SendFirst( eActionType.eUpdateUserInfo, info );

			ConnectUserInfo user_info = ConnectClient.CastToUserInfo( SendFirst( eActionType.eGetUserInfo, null ) );
			Assert.Equal( "Ann Größe", Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_NAME ) ) );
			Assert.Equal( "Grüße", Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_SIG ) ) );
			Assert.Equal( "sitx", user_info.GetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE ) );
			Assert.True( user_info.GetBool( ConnectClient.USER_INFO_FIELD_CS ) );

			// Email and password are changed in a request of their own that holds only those two
			// fields.
			var login = new ConnectUserInfo();
			login.SetString( ConnectClient.USER_INFO_FIELD_EMAIL, "ann@new.test" );
			login.SetString( ConnectClient.USER_INFO_FIELD_PASS, "changed" );
			SendFirst( eActionType.eUpdateUserInfo, login );
			BasicObjectGroup group;
			Assert.Equal( eConnectParserError.eParserNone, Send( eActionType.eGetUserInfo, null, out group, "ann@new.test", "changed" ) );
			Assert.Equal( "Ann Größe", Utils.FromUtf8( ConnectClient.CastToUserInfo( group.GetFirstObject() ).GetStringBytes( ConnectClient.USER_INFO_FIELD_NAME ) ) );
			// After the change neither the old login nor the new email with the old password is
			// accepted.
			Assert.Equal( eConnectParserError.eLoginFailed, Send( eActionType.eGetUserInfo, null, out group, Email, Password ) );
			Assert.Equal( eConnectParserError.eLoginFailed, Send( eActionType.eGetUserInfo, null, out group, "ann@new.test", Password ) );
		}

		[Fact]
		public void AddContact()
		{
			CreateAccount();
			// As App.AddGoogleContact sends it.
			var c = new ConnectContact();
			c.SetString( ConnectClient.CONTACT_FIELD_EMAIL, "zoe@example.test" );
			c.SetStringBytes( ConnectClient.CONTACT_FIELD_NAME, Utils.ToUtf8( "Zoë" ) );
			// The reply is the new contact, with an ID set by the service and a name that must
			// decode back to the same text.
			ConnectContact contact = ConnectClient.CastToContact( SendFirst( eActionType.eCreateContact, c ) );
			Assert.Equal( "Zoë", Utils.FromUtf8( contact.GetStringBytes( ConnectClient.CONTACT_FIELD_NAME ) ) );
			Assert.NotEmpty( contact.GetString( ConnectClient.CONTACT_FIELD_ID ) );
		}

		[Fact]
		public void RememberTheLogin()
		{
			// Writes to the stored credentials, so the test deletes them before it ends; the
			// password holds a space and a non-ASCII letter to check both survive the round trip.
			CredManager cred_manager = ConnectClient.CreateCredManager();
			Assert.Equal( ConnectCredResult.eCredNoError, cred_manager.SaveCredentials( Email, "pä ss" ) );
			Utf8Str username = new Utf8Str();
			Utf8Str password = new Utf8Str();
			Assert.Equal( ConnectCredResult.eCredNoError, cred_manager.LoadCredentials( username, password ) );
			Assert.Equal( Email, username.c_str() );
			Assert.Equal( "pä ss", password.c_str() );

			Assert.Equal( ConnectCredResult.eCredNoError, cred_manager.DeleteCredentials() );
			// Once the credentials are deleted, loading reports eCredNoData, and the manager is
			// then released through DestroyCredManager.
			Assert.Equal( ConnectCredResult.eCredNoData, cred_manager.LoadCredentials( username, password ) );
			ConnectClient.DestroyCredManager( cred_manager );
		}

		[Fact]
		public void RequestsThatCannotBeSent()
		{
			CreateAccount();
			// A null request or reply throws ArgumentNullException rather than returning an error
			// code.
			Assert.Throws<ArgumentNullException>( () => ConnectClient.ConnectSendRequest( null, null, new BasicObjectContainer() ) );
			Assert.Throws<ArgumentNullException>( () => ConnectClient.ProcessConnectReply( null, new BasicObjectContainer(), eActionType.eGetUserInfo ) );
			// Each case below is refused before sending: an invite given to a share action, no
			// object for a share update, an action the client does not send, and a share with no
			// fields.
			Assert.Equal( eConnectionError.eWrongObjectType, SendOnly( eActionType.eCreateShare, new ConnectInvite() ) );
			Assert.Equal( eConnectionError.eWrongObjectType, SendOnly( eActionType.eUpdateShare, null ) );
			Assert.Equal( eConnectionError.eUnsupportedAction, SendOnly( eActionType.eGetServerInfo, null ) );
			Assert.Equal( eConnectionError.eMissingRequiredField, SendOnly( eActionType.eCreateShare, new ConnectShare() ) );
		}
	}
}
