/*
 * The main window holds the state the pages share: the login details, the cached user data, and
 * static helpers that send requests, switch pages and set status text. At load it checks for a
 * newer version, then logs in automatically or shows the login page. StartLoginThread fetches the
 * user info, share list and invite list off the UI thread, and FinishLogin fills the shares list
 * from them. SendRequest turns any request failure into a message and a null reply, which each
 * page checks.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using ConnectSharpClient.Files;

namespace ConnectSharpClient
{
	public partial class MainWindow : Window
	{
		/// <summary>
		/// Holds the server address and the credentials that SendRequest sends with each request.
		/// </summary>
		public class AuthInfo
		{
			public string m_server = "https://connect-server.example";
			public string m_username = "";
			public string m_password = "";
		}

		/// <summary>
		/// Set first in the constructor; the static helpers reach the controls through it.
		/// </summary>
		public static MainWindow m_MainWindow;
		public static AuthInfo m_authInfo = new AuthInfo();
		// The groups of the user info request; its first object is the user's info.
		public static BasicObjectGroup m_user_data;
		public static bool m_navigation_disabled;
		public static bool m_isExiting;
		// Set while a newer version is offered and not taken; closing then says where it is.
		private static bool m_showNag;

		public MainWindow()
		{
			m_MainWindow = this;
			// The API starts before InitializeComponent builds the pages, because the login page's
			// constructor already reads saved credentials through it.
			ConnectClient.InitConnectAPI( "ConnectSharpClient" );
			InitializeComponent();

			Properties.Settings settings = Properties.Settings.Default;
			// A saved value of 0 or less keeps the size and position from the markup.
			if( settings.AppWidth > 0 )
				Width = settings.AppWidth;
			if( settings.AppHeight > 0 )
				Height = settings.AppHeight;
			if( settings.AppTop > 0 )
				Top = settings.AppTop;
			if( settings.AppLeft > 0 )
				Left = settings.AppLeft;
		}

		private void WindowLoaded( object sender, RoutedEventArgs e )
		{
			var checker = new CheckForLatestVersion( "ConnectSharpClient", CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, "windows" );
			// The update is offered only when the check succeeds and finds a greater version;
			// login then waits on the update page.
			if( checker.DoCheck() == CHECKER_RET.cr_None
				&& checker.IsVersionGreater( Assembly.GetExecutingAssembly().GetName().Version.ToString() ) )
			{
				update_window.downloadurl = checker.GetDownloadUrl();
				update_window.newversion = checker.GetVersion();
				// DontShowNagDialog clears this. If it is still set when the window closes, a
				// message names the new version's download address.
				m_showNag = true;
				ShowPage( update_window, "Version " + update_window.newversion + " is available" );
				return;
			}
			// Goes on as WindowUpdate's No Thanks does.
			if( LoginPage.autoLogin )
			{
				LoginPage.ShowLoginPageProgress( true );
				StartLoginThread( Dispatcher );
			}
			else
				ShowPage( LoginPage, "Log In" );
		}

		private void WindowClosing( object sender, CancelEventArgs e )
		{
			m_isExiting = true;
			if( m_showNag )
				MessageBox.Show( "Version " + update_window.newversion + " can be downloaded from " + update_window.downloadurl, "New Version" );

			Properties.Settings settings = Properties.Settings.Default;
			// The size and position are stored so the constructor can restore them at the next
			// start.
			settings.AppWidth = Width;
			settings.AppHeight = Height;
			settings.AppTop = Top;
			settings.AppLeft = Left;
			settings.Save();
		}

		public static void DontShowNagDialog()
		{
			m_showNag = false;
		}

		public void StartLoginThread( Dispatcher dispatcher )
		{
			var thread = new Thread( () =>
			{
				string error = null;
				// The three requests run in order, and each starts only if none before it set an
				// error.
				BasicObjectGroup user_data = SendRequest( eActionType.eGetUserInfo, null, msg => error = msg );
				BasicObjectGroup shares = ( error == null ) ? SendRequest( eActionType.eGetShareList, null, msg => error = msg ) : null;
				BasicObjectGroup invites = ( error == null ) ? SendRequest( eActionType.eGetInviteList, null, msg => error = msg ) : null;
				// FinishLogin runs on the given dispatcher, with null groups for any request that
				// was skipped.
				dispatcher.BeginInvoke( new Action( () => FinishLogin( error, user_data, shares, invites ) ) );
			} );
			thread.IsBackground = true;
			thread.Start();
		}

		private void FinishLogin( string error, BasicObjectGroup user_data, BasicObjectGroup shares, BasicObjectGroup invites )
		{
			LoginPage.ShowLoginPageProgress( false );
			// On error the login page shows again with the reason, whether or not it was visible
			// before.
			if( error != null )
			{
				LoginPage.error_text.Text = error;
				ShowPage( LoginPage, "Log In" );
				return;
			}

			m_user_data = user_data;
			// The list is rebuilt, so a repeated login does not duplicate shares.
			SharesListControl.m_oc.Clear();
			for( BasicObject bo = shares.GetFirstObject(); bo != null; bo = shares.GetNextObject() )
			{
				ConnectShare share = ConnectClient.CastToShare( bo );
				if( share != null )
					SharesListControl.m_oc.Add( new SharesListControl.bindableShare( share ) );
			}
			// Each invite is attached to the share with the same id; an invite whose share is not
			// in the list is dropped.
			for( BasicObject bo = invites.GetFirstObject(); bo != null; bo = invites.GetNextObject() )
			{
				ConnectInvite invite = ConnectClient.CastToInvite( bo );
				if( invite == null )
					continue;
				string share_id = invite.GetString( ConnectClient.INVITE_FIELD_SHARE_ID );
				foreach( SharesListControl.bindableShare share in SharesListControl.m_oc )
					if( share.id == share_id )
						share.invites.Add( new SharesListControl.Invite( invite ) );
			}
			// The navigation bar appears here, after a successful login.
			NavigationBar.Visibility = Visibility.Visible;
			ShowSharesControl( true );
		}

		/// <summary>
		/// Sends the request with m_authInfo and reads the reply into a new group. On any failure
		/// the reason goes to setStatus (the server's own where it gave one) and null is returned.
		/// </summary>
		public static BasicObjectGroup SendRequest( eActionType action, BasicObject arg, Action<string> setStatus )
		{
			ConnectRequest request = ConnectClient.CreateConnectRequest( action, m_authInfo.m_server, m_authInfo.m_username, m_authInfo.m_password );
			var container = new BasicObjectContainer();
			eConnectionError err = ConnectClient.ConnectSendRequest( request, arg, container );
			// Utils.CheckRequestError reports connection failures through setStatus.
			if( !Utils.CheckRequestError( err, request, setStatus ) )
				return null;

			var group = new BasicObjectGroup();
			eConnectParserError pErr = ConnectClient.ProcessConnectReply( group, container, action );
			if( CheckParserError( pErr, group, container ) )
				return group;
			ConnectServerError sErr = ConnectClient.CastToServerError( group.GetFirstObject() );
			// A failed login is checked first, so its own message takes precedence over any server
			// error object.
			if( pErr == eConnectParserError.eLoginFailed )
				setStatus( "The e-mail or password is wrong." );
			else if( sErr != null )
				setStatus( "The server reported: " + sErr.GetError() );
			else
				setStatus( "The server's reply could not be read." );
			return null;
		}

		/// <summary>
		/// The user's info: the first object of m_user_data.
		/// </summary>
		public static ConnectUserInfo GetUserInfo()
		{
			return ConnectClient.CastToUserInfo( m_user_data.GetFirstObject() );
		}

		public static bool CheckParserError( eConnectParserError err, BasicObjectGroup group, BasicObjectContainer container )
		{
			// Only eParserNone counts as success; the group and container don't affect the result.
			return err == eConnectParserError.eParserNone;
		}

		/// <summary>
		/// Shows the page as the only one in the page area, under the caption.
		/// </summary>
		public void ShowPage( UIElement page, string caption )
		{
			foreach( UIElement child in Pages.Children )
				child.Visibility = ( child == page ) ? Visibility.Visible : Visibility.Collapsed;
			PageCaption.Text = caption;
		}

		private void ClickNavigation( object sender, RoutedEventArgs e )
		{
			if( m_navigation_disabled )
				return;
			var button = (Button)sender;
			// Each navigation button holds its page in Tag and its caption in Content.
			ShowPage( (UIElement)button.Tag, (string)button.Content );
		}

		public static void ShowSharesControl( bool show )
		{
			if( show )
				m_MainWindow.ShowPage( m_MainWindow.files_list, "Files" );
			else
				m_MainWindow.files_list.Visibility = Visibility.Collapsed;
		}

		public static void SetFilesStatusText( string text )
		{
			m_MainWindow.files_status.Text = text;
		}

		public static void SetAccountStatusText( string text )
		{
			m_MainWindow.account_status.Text = text;
		}

		/// <summary>
		/// Keeps the shares whose name or description holds the string, ignoring case; "" shows all.
		/// </summary>
		public static void SetSearchString( string search )
		{
			m_MainWindow.search_control.ViewModel.SearchString = search;
			// The filter is set on the default view of m_oc, so every list bound directly to that
			// collection shows the same result.
			ICollectionView view = CollectionViewSource.GetDefaultView( SharesListControl.m_oc );
			if( search == "" )
				view.Filter = null;
			else
				view.Filter = item =>
				{
					var share = (SharesListControl.bindableShare)item;
					// Example: searching for "rep" keeps a share named "Report.pdf".
					return share.name.IndexOf( search, StringComparison.OrdinalIgnoreCase ) >= 0
						|| share.description.IndexOf( search, StringComparison.OrdinalIgnoreCase ) >= 0;
				};
		}
	}
}
