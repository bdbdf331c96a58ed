/*
 * The login page. It preloads any saved credentials into the form and the shared login details. On
 * Log In it stores the typed details, saves or forgets them according to the Remember box,
 * disables the form and starts the login thread in MainWindow.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConnectSharpClient
{
	public partial class LoginControl : UserControl
	{
		/// <summary>
		/// Set when saved credentials were loaded, so start-up logs in without showing this page.
		/// </summary>
		public bool autoLogin;

		public LoginControl()
		{
			InitializeComponent();
			// The caption follows this page however it is shown, WindowUpdate's No Thanks too.
			IsVisibleChanged += ( sender, e ) => { if( (bool)e.NewValue ) MainWindow.m_MainWindow.PageCaption.Text = "Log In"; };

			CredManager cred_manager = ConnectClient.CreateCredManager();
			Utf8Str username = new Utf8Str();
			Utf8Str password = new Utf8Str();
			// Saved credentials also fill m_authInfo, so an automatic login needs no typing.
			if( cred_manager.LoadCredentials( username, password ) == ConnectCredResult.eCredNoError )
			{
				email_box.Text = MainWindow.m_authInfo.m_username = username.c_str();
				password_box.Password = MainWindow.m_authInfo.m_password = password.c_str();
				remember_box.IsChecked = true;
				autoLogin = true;
			}
			ConnectClient.DestroyCredManager( cred_manager );
		}

		public void ShowLoginPageProgress( bool show )
		{
			login_progress.Visibility = show ? Visibility.Visible : Visibility.Hidden;
			// MainWindow's FinishLogin turns this off again, whether the login succeeds or fails.
			email_box.IsEnabled = password_box.IsEnabled = remember_box.IsEnabled = login_button.IsEnabled = !show;
		}

		private void ClickLogin( object sender, RoutedEventArgs e )
		{
			if( email_box.Text.Trim() == "" || password_box.Password == "" )
			{
				error_text.Text = "Please enter your e-mail and password.";
				return;
			}
			error_text.Text = "";
			MainWindow.m_authInfo.m_username = email_box.Text.Trim();
			MainWindow.m_authInfo.m_password = password_box.Password;

			CredManager cred_manager = ConnectClient.CreateCredManager();
			// An unchecked box deletes any saved login, so the next start asks again.
			if( remember_box.IsChecked == true )
				cred_manager.SaveCredentials( MainWindow.m_authInfo.m_username, MainWindow.m_authInfo.m_password );
			else
				cred_manager.DeleteCredentials();
			ConnectClient.DestroyCredManager( cred_manager );

			// The login thread reports back through this control's dispatcher.
			ShowLoginPageProgress( true );
			( (MainWindow)Window.GetWindow( this ) ).StartLoginThread( Dispatcher );
		}
	}
}
