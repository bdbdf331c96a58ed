/*
 * Lets the user pick files and shares them as one upload. ClickSend names the upload and opens the
 * progress page. CreateShare compresses the files into one archive when needed and sends the share
 * request on a background thread, while a dispatcher timer polls progress through the step counter
 * that the thread writes. FinishShare takes the result back on the UI thread, and
 * CancelShareCreation aborts both stages and sets the flag that picks FinishShare's message.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;
using ConnectSharpClient.Files;

namespace ConnectSharpClient.Controls.AddFiles
{
	public partial class AddFilesControl : UserControl
	{
		/// <summary>
		/// Holds full paths in the order added. ClickAdd skips paths already listed, and the first
		/// path names the upload.
		/// </summary>
		private readonly ObservableCollection<string> m_files = new ObservableCollection<string>();
		private DispatcherTimer m_timer;
		private bool m_archiving;
		/// <summary>
		/// Stays 0 until compression ends, then becomes 1. The worker thread writes it and the
		/// timer reads it, hence volatile.
		/// </summary>
		private volatile int m_stepsDone;
		private volatile bool m_cancelled;

		public AddFilesControl()
		{
			InitializeComponent();
			file_list.ItemsSource = m_files;
		}

		public static string GetFilename( string path )
		{
			return Path.GetFileName( path.Trim() );
		}

		/// <summary>
		/// Several files, or any file when the account says so, go into one archive first.
		/// </summary>
		private bool NeedsArchive()
		{
			return m_files.Count > 1 || MainWindow.GetUserInfo().GetBool( ConnectClient.USER_INFO_FIELD_CS );
		}

		private void ClickAdd( object sender, RoutedEventArgs e )
		{
			var dialog = new OpenFileDialog();
			dialog.Multiselect = true;
			if( dialog.ShowDialog() != true )
				return;
			foreach( string file in dialog.FileNames )
				if( !m_files.Contains( file ) )
					m_files.Add( file );
		}

		private void ClickRemove( object sender, RoutedEventArgs e )
		{
			// Copied to a list first, because removing from m_files changes SelectedItems while
			// the loop runs.
			foreach( string file in file_list.SelectedItems.Cast<string>().ToList() )
				m_files.Remove( file );
		}

		private void ClickSend( object sender, RoutedEventArgs e )
		{
			if( m_files.Count == 0 )
			{
				MainWindow.SetFilesStatusText( "Please add the files to share." );
				return;
			}
			MainWindow.SetFilesStatusText( "" );
			MainWindow main_window = (MainWindow)Window.GetWindow( this );
			string filename = GetFilename( m_files[0] );
			// Example: with two files, the first being report.pdf, and archive type zip, the name
			// becomes report.zip.
			if( NeedsArchive() )
				filename = Path.GetFileNameWithoutExtension( filename ) + "." + MainWindow.GetUserInfo().GetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE );
			// Only stores the name and description on the progress page and shows that page;
			// nothing is sent here.
			main_window.add_files_progress.currFilename = filename;
			main_window.add_files_progress.currDescription = description_box.Text;
			main_window.ShowPage( main_window.add_files_progress, "Sharing Files" );
		}

		/// <summary>
		/// Puts the files into an archive where needed and sends the share on a background thread;
		/// the progress page follows it.
		/// </summary>
		public void CreateShare()
		{
			AddFilesProgress progress = MainWindow.m_MainWindow.add_files_progress;
			// Everything the thread needs is read here on the UI thread, so the thread does not
			// touch the collection or the controls.
			string[] files = m_files.ToArray();
			string name = progress.currFilename;
			string description = progress.currDescription;
			string comp_type = MainWindow.GetUserInfo().GetString( ConnectClient.USER_INFO_FIELD_COMP_TYPE );
			m_archiving = NeedsArchive();
			m_stepsDone = 0;
			m_cancelled = false;

			m_timer = new DispatcherTimer();
			m_timer.Interval = TimeSpan.FromMilliseconds( 200 );
			m_timer.Tick += UpdateProgress;
			m_timer.Start();

			var thread = new Thread( () =>
			{
				string error = null;
				string local_file = files[0];
				if( m_archiving )
				{
					string temp_dir = Path.GetTempPath() + "scwtemp";
					Directory.CreateDirectory( temp_dir );
					local_file = Path.Combine( temp_dir, name );
					var paths = new BasicObjectGroup();
					foreach( string file in files )
					{
						Utf8Str path = ConnectClient.CreateUtf8Str();
						path.assign( file );
						paths.AddObject( path );
					}
					// Clears the abort that CancelShareCreation sets with true before this
					// compression starts.
					ConnectClient.AbortCompression( false );
					CompressorError cErr = ConnectClient.SimpleCompress( paths, new Utf8Str( local_file ), new Utf8Str(), comp_type == "zip", null, null );
					if( cErr != CompressorError.eCompressNoError )
						error = "The files could not be put into one archive (" + cErr + ").";
					m_stepsDone = 1;
				}

				BasicObjectGroup reply = null;
				// The share is sent only if there was no compression or it succeeded. A failed
				// send leaves reply null and puts its reason in error.
				if( error == null )
				{
					var share = new ConnectShare();
					share.SetStringBytes( ConnectClient.SHARE_FIELD_NAME, Utils.ToUtf8( name ) );
					share.SetStringBytes( ConnectClient.SHARE_FIELD_DESCRIPTION, Utils.ToUtf8( description ) );
					share.SetString( ConnectClient.SHARE_FIELD_LOCAL_FILE, local_file );
					share.SetBool( ConnectClient.SHARE_FIELD_IS_ARCHIVE, m_archiving );
					reply = MainWindow.SendRequest( eActionType.eCreateShare, share, msg => error = msg );
				}
				// FinishShare must run on the UI thread because it changes controls and the shared
				// list.
				Dispatcher.BeginInvoke( new Action( () => FinishShare( reply, error ) ) );
			} );
			thread.IsBackground = true;
			thread.Start();
		}

		private void UpdateProgress( object sender, EventArgs e )
		{
			AddFilesProgress progress = MainWindow.m_MainWindow.add_files_progress;
			// Example: while archiving, overall progress reads 0 until compression ends and 100 *
			// 1 / 2 = 50 after it. Current progress then switches from compression to transfer.
			bool compressing = m_archiving && m_stepsDone == 0;
			progress.curr_prog_desc.Text = compressing ? "Putting the files into one archive..." : "Sending the file...";
			progress.curr_prog.Value = compressing ? ConnectClient.GetCompressProgress() : ConnectClient.GetConnectTransferProgress();
			progress.overall_prog.Value = 100 * m_stepsDone / ( m_archiving ? 2 : 1 );
		}

		private void FinishShare( BasicObjectGroup reply, string error )
		{
			m_timer.Stop();
			ConnectShare share = ( reply == null ) ? null : ConnectClient.CastToShare( reply.GetFirstObject() );
			if( share == null )
			{
				MainWindow.m_MainWindow.ShowPage( this, "Add Files" );
				// A cancel shows the cancelled message in place of the error text.
				MainWindow.SetFilesStatusText( m_cancelled ? "The sharing was cancelled." : "The files could not be shared. " + error );
				return;
			}
			// The share joins the collection that the shares list and search show, and the form is
			// cleared for the next share.
			SharesListControl.m_oc.Add( new SharesListControl.bindableShare( share ) );
			m_files.Clear();
			description_box.Text = "";
			MainWindow.ShowSharesControl( true );
			MainWindow.SetFilesStatusText( "The files were shared." );
		}

		public void CancelShareCreation()
		{
			// The flag is set before aborting, so FinishShare, queued by the thread after the
			// abort, sees it.
			m_cancelled = true;
			ConnectClient.AbortCompression( true );
			ConnectClient.AbortConnectRequest();
		}
	}
}
