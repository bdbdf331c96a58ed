/*
 * Lets the user edit their account. Each time the page is shown, it fills the fields from the
 * cached user info and remembers those values. Save sends only the changed fields plus any typed
 * password. On success the reply is merged into the cached info, the login details for later
 * requests are updated, and a saved login is rewritten.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConnectSharpClient
{
	public partial class EditAccountControl : UserControl
	{
		// The values shown when the page opened; Save sends only the fields that differ from them.
		private string m_name;
		private string m_email;
		private string m_signature;
		private string m_format;
		private bool m_compressSingle;

		public EditAccountControl()
		{
			this.InitializeComponent();
			// These are the two archive types offered; SelectedItem is compared as a string with
			// the saved type.
			format_box.ItemsSource = new string[] { "zip", "sitx" };
			this.IsVisibleChanged += new DependencyPropertyChangedEventHandler( HandleVisibleChanged );
		}

		private void HandleVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
		{
			// Reloads only when the page becomes visible, discarding unsaved edits from an earlier
			// visit.
			if( !(bool)e.NewValue )
				return;
			ConnectUserInfo user_info = MainWindow.GetUserInfo();
			if( user_info == null )
				return;

			name_box.Text = m_name = Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_NAME ) );
			email_box.Text = m_email = user_info.GetString( ConnectClient.USER_INFO_FIELD_EMAIL );
			signature_box.Text = m_signature = Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_SIG ) );
			format_box.SelectedItem = m_format = user_info.GetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE );
			compress_single_box.IsChecked = m_compressSingle = user_info.GetBool( ConnectClient.USER_INFO_FIELD_CS );
			// The password is never shown, and an empty box means no change.
			password_box.Clear();
		}

		private void ShowAccount()
		{
			MainWindow main_window = (MainWindow)Window.GetWindow( this );
			main_window.ShowPage( main_window.AccountSettings, "Account" );
		}

		private void ClickCancel( object sender, RoutedEventArgs e )
		{
			ShowAccount();
		}

		private void ClickSave( object sender, RoutedEventArgs e )
		{
			ConnectUserInfo info = new ConnectUserInfo();
			// The e-mail is compared and sent trimmed; the name and signature are compared as
			// typed.
			string email = email_box.Text.Trim();
			if( name_box.Text != m_name )
				info.SetStringBytes( ConnectClient.USER_INFO_FIELD_NAME, Utils.ToUtf8( name_box.Text ) );
			if( email != m_email )
				info.SetString( ConnectClient.USER_INFO_FIELD_EMAIL, email );
			if( password_box.Password != "" )
				info.SetString( ConnectClient.USER_INFO_FIELD_PASS, password_box.Password );
			if( signature_box.Text != m_signature )
				info.SetStringBytes( ConnectClient.USER_INFO_FIELD_SIG, Utils.ToUtf8( signature_box.Text ) );
			if( (string)format_box.SelectedItem != m_format )
				info.SetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE, (string)format_box.SelectedItem );
			// IsChecked is a nullable bool, so an indeterminate box differs from either saved
			// value and is sent as false.
			if( compress_single_box.IsChecked != m_compressSingle )
				info.SetBool( ConnectClient.USER_INFO_FIELD_CS, compress_single_box.IsChecked == true );

			string error = null;
			BasicObjectGroup reply = MainWindow.SendRequest( eActionType.eUpdateUserInfo, info, msg => error = msg );
			ConnectUserInfo updated = ( reply == null ) ? null : ConnectClient.CastToUserInfo( reply.GetFirstObject() );
			if( updated == null )
			{
				MainWindow.SetAccountStatusText( "The account could not be updated.  " + error );
				return;
			}

			// The cached info takes the server's reply, so later GetUserInfo calls see the new
			// values.
			MainWindow.GetUserInfo().Merge( updated );
			// Later requests log in with the trimmed e-mail, whether or not it changed.
			MainWindow.m_authInfo.m_username = email;
			if( password_box.Password != "" )
				MainWindow.m_authInfo.m_password = password_box.Password;
			if( email != m_email || password_box.Password != "" )
			{
				// A saved "Remember me" login takes the new e-mail and password.
				CredManager cred_manager = ConnectClient.CreateCredManager();
				// The load only tests whether a login is saved, and the strings it fills are
				// thrown away. A login that was not saved therefore stays unsaved.
				if( cred_manager.LoadCredentials( new Utf8Str(), new Utf8Str() ) == ConnectCredResult.eCredNoError )
					cred_manager.SaveCredentials( MainWindow.m_authInfo.m_username, MainWindow.m_authInfo.m_password );
				ConnectClient.DestroyCredManager( cred_manager );
			}
			ShowAccount();
			MainWindow.SetAccountStatusText( "The account was updated." );
		}
	}
}
