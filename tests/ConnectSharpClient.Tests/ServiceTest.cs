/*
 * Gives service tests a shared base that runs against a folder of their own. Each instance makes a
 * random folder under the temp path and points the CONNECT_SERVICE_DIR environment variable at a
 * "service" folder inside it, and Dispose deletes the whole folder. Send builds a request with the
 * fixed server and credentials, asserts that the send went through, and parses the reply into a
 * group. SendFirst also asserts that the parse succeeded and takes the first object, and the
 * account, share and invite helpers build on it.
 */
using System;
using System.IO;
using Xunit;

namespace ConnectSharpClient.Tests
{
	/// <summary>
	/// Runs each test against a fresh store of the service stand-in, and sends requests the way the
	/// program's pages do.
	/// </summary>
	public abstract class ServiceTest : IDisposable
	{
		protected const string Server = "http://connect-server.test";
		protected const string Email = "ann@example.test";
		protected const string Password = "secret";
		/// <summary>
		/// A random name under the temp path gives each test instance its own folder, and the field
		/// is set before the constructor body runs.
		/// </summary>
		protected readonly string m_dir = Path.Combine( Path.GetTempPath(), Path.GetRandomFileName() );

		protected ServiceTest()
		{
			Directory.CreateDirectory( m_dir );
			// The variable is set for the whole process, and the service subfolder itself is not
			// created here.
			Environment.SetEnvironmentVariable( "CONNECT_SERVICE_DIR", Path.Combine( m_dir, "service" ) );
		}

		public void Dispose()
		{
			// Deleting recursively also removes the service folder and any files written by
			// WriteFile.
			Directory.Delete( m_dir, true );
		}

		/// <summary>
		/// Returns only the transport result and drops the reply unparsed, for tests that care only
		/// whether the request went through.
		/// </summary>
		protected static eConnectionError SendOnly( eActionType action, BasicObject arg )
		{
			ConnectRequest request = ConnectClient.CreateConnectRequest( action, Server, Email, Password );
			return ConnectClient.ConnectSendRequest( request, arg, new BasicObjectContainer() );
		}

		protected static eConnectParserError Send( eActionType action, BasicObject arg, out BasicObjectGroup group, string user = Email, string pass = Password )
		{
			ConnectRequest request = ConnectClient.CreateConnectRequest( action, Server, user, pass );
			var container = new BasicObjectContainer();
			// A transport failure fails the test here, so the returned value reflects only the
			// parsing of the reply.
			Assert.Equal( eConnectionError.eNone, ConnectClient.ConnectSendRequest( request, arg, container ) );
			group = new BasicObjectGroup();
			return ConnectClient.ProcessConnectReply( group, container, action );
		}

		protected static BasicObject SendFirst( eActionType action, BasicObject arg )
		{
			BasicObjectGroup group;
			Assert.Equal( eConnectParserError.eParserNone, Send( action, arg, out group ) );
			return group.GetFirstObject();
		}

		protected static void CreateAccount()
		{
			var info = new ConnectAccountInfo();
			info.SetString( ConnectClient.ACCOUNT_INFO_FIELD_EMAIL, Email );
			info.SetString( ConnectClient.ACCOUNT_INFO_FIELD_PASSWORD, Password );
			info.SetString( ConnectClient.ACCOUNT_INFO_FIELD_NAME, "Ann" );
			Assert.NotNull( ConnectClient.CastToUserInfo( SendFirst( eActionType.eRequestAccount, info ) ) );
		}

		protected string WriteFile( string name, string text )
		{
			string path = Path.Combine( m_dir, name );
			File.WriteAllText( path, text );
			return path;
		}

		protected ConnectShare ShareFile( string name, string text )
		{
			var share = new ConnectShare();
			// The file is written under the test folder first, so the share points at a real path
			// that Dispose later deletes.
			share.SetString( ConnectClient.SHARE_FIELD_LOCAL_FILE, WriteFile( name, text ) );
			share.SetBool( ConnectClient.SHARE_FIELD_IS_ARCHIVE, false );
			return ConnectClient.CastToShare( SendFirst( eActionType.eCreateShare, share ) );
		}

		protected static ConnectInvite Invite( string shareId, string addresses )
		{
			var invite = new ConnectInvite();
			invite.SetString( ConnectClient.INVITE_FIELD_SHARE_ID, shareId );
			// A null list leaves the address field unset, so a test can send an invite with no
			// addresses.
			if( addresses != null )
				invite.SetString( ConnectClient.INVITE_FIELD_ADDRESS_LIST, addresses );
			return invite;
		}
	}
}
