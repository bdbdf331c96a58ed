/*
 * Keeps the user's shares in one static observable collection that this list binds to. Each share
 * is wrapped in bindableShare along with its invites. bindableShare raises change events for the
 * shown text and the expansion state, and shortens long names for display.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Controls;

namespace ConnectSharpClient.Files
{
	public partial class SharesListControl : UserControl
	{
		/// <summary>
		/// The user's shares; the search page lists the same collection.
		/// </summary>
		public static ObservableCollection<bindableShare> m_oc = new ObservableCollection<bindableShare>();

		public SharesListControl()
		{
			InitializeComponent();
			shares_list.ItemsSource = m_oc;
		}

		/// <summary>
		/// A name longer than 30 characters is cut to 30 in all, ending in "..." and its extension.
		/// </summary>
		public static string GetAbbrevFilename( string name )
		{
			const int max_length = 30;
			if( name.Length <= max_length )
				return name;
			int dot = name.LastIndexOf( '.' );
			// The extension is kept only if its dot comes after the first character and it is
			// under 27 characters long; otherwise the name is cut with no extension.
			string ext = ( dot > 0 && name.Length - dot < max_length - 3 ) ? name.Substring( dot ) : "";
			// Example: a 40-character name ending in .pdf keeps its first 23 characters, then
			// "..." and ".pdf", 30 characters in all.
			return name.Substring( 0, max_length - 3 - ext.Length ) + "..." + ext;
		}

		public class Invite
		{
			public Invite( ConnectInvite invite )
			{
				id = invite.GetString( ConnectClient.INVITE_FIELD_ID );
				address_list = invite.GetString( ConnectClient.INVITE_FIELD_ADDRESS_LIST );
			}

			public string id { get; set; }
			public string address_list { get; set; }
		}

		public class bindableShare : INotifyPropertyChanged
		{
			private string m_name;
			private string m_abbrevFileName;
			private string m_description;
			private bool m_isExpanded;

			public bindableShare( ConnectShare share )
			{
				m_name = Utils.FromUtf8( share.GetStringBytes( ConnectClient.SHARE_FIELD_NAME ) );
				// Computed once here, so setting name later does not refresh it.
				m_abbrevFileName = GetAbbrevFilename( m_name );
				m_description = Utils.FromUtf8( share.GetStringBytes( ConnectClient.SHARE_FIELD_DESCRIPTION ) );
				id = share.GetString( ConnectClient.SHARE_FIELD_ID );
				download_url = share.GetString( ConnectClient.SHARE_FIELD_DOWNLOAD_URL );
				invites = new ObservableCollection<Invite>();
			}

			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// id, download_url and invites raise no change events; invites notifies through its
			/// own collection.
			/// </summary>
			public string id { get; set; }
			public string download_url { get; set; }
			public ObservableCollection<Invite> invites { get; set; }

			public string name
			{
				get { return m_name; }
				set { m_name = value; Notify( "name" ); }
			}

			public string abbrevFileName
			{
				get { return m_abbrevFileName; }
				set { m_abbrevFileName = value; Notify( "abbrevFileName" ); }
			}

			public string description
			{
				get { return m_description; }
				set { m_description = value; Notify( "description" ); }
			}

			public bool IsExpanded
			{
				get { return m_isExpanded; }
				set { m_isExpanded = value; Notify( "IsExpanded" ); }
			}

			/// <summary>
			/// Raises the event only when a listener is attached.
			/// </summary>
			private void Notify( string property )
			{
				if( PropertyChanged != null )
					PropertyChanged( this, new PropertyChangedEventArgs( property ) );
			}
		}
	}
}
