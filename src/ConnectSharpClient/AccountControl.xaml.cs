/*
 * Fills the account panel from the first object in MainWindow.m_user_data each time the control is
 * shown, and clears the account status text when it is hidden. GetSignature reads the signature
 * field from that same object, and the edit button swaps this panel for the edit panel.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using ConnectSharpClient;
using System.Windows.Controls.Primitives;

namespace ConnectSharpClient
{
	public partial class AccountControl : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the AccountControl class.
		/// </summary>
		public AccountControl()
		{
			this.InitializeComponent();
			this.IsVisibleChanged += new DependencyPropertyChangedEventHandler( HandleVisibleChanged );
		}
		
		private void HandleVisibleChanged( object sender, DependencyPropertyChangedEventArgs e )
		{
			bool new_value = (bool)e.NewValue;
			
			if( new_value )
			{
				// Grab the first user info object
				BasicObject bo = MainWindow.m_user_data.GetFirstObject();
				
				ConnectUserInfo user_info = ConnectClient.CastToUserInfo( bo );
				// If the cast yields null, the fields keep their previous text.
				if( user_info == null )
					return;
				
				// Name and signature are read as bytes and decoded through Utils.FromUtf8, while
				// email and format use GetString.
				name_ctrl.Text = Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_NAME ) );
				email_ctrl.Text = user_info.GetString( ConnectClient.USER_INFO_FIELD_EMAIL );
				signature_text.Text = Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_SIG ) );
				// A stored value of zip would display as .zip.
				format_text.Text = "." + user_info.GetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE );
				compress_single_text.Text = user_info.GetBool( ConnectClient.USER_INFO_FIELD_CS ) ? "yes" : "no";
			}
			else
			{
				MainWindow.SetAccountStatusText( "" );
			}
		}
		
		public static string GetSignature()
		{
			// Grab the first user info object
			BasicObject bo = MainWindow.m_user_data.GetFirstObject();
			
			ConnectUserInfo user_info = ConnectClient.CastToUserInfo( bo );
			if( user_info == null )
				return null;
			
			return Utils.FromUtf8( user_info.GetStringBytes( ConnectClient.USER_INFO_FIELD_SIG ) );
		}
		
		private void OnEditAccountClick( object sender, RoutedEventArgs e )
		{
			// The cast throws if the hosting window is not a MainWindow.
			MainWindow main_window = (MainWindow)Window.GetWindow( this );
			
			main_window.AccountSettings.Visibility = Visibility.Hidden;
			main_window.EditAccountSettings.Visibility = Visibility.Visible;
		}
	}
}
