using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Diagnostics;
using System.Threading;

namespace ConnectSharpClient
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>

	public partial class App : Application
    {
        #region app restart using maually specified admin priviledges
        /// <summary>
        /// Starts a new copy of this executable; on Windows major version 6 or later the runas verb
        /// asks for elevation.
        /// </summary>
        private void RestartAsAdmin ()
        {
            Process process = null;
            var startInfo = new ProcessStartInfo();
			startInfo.FileName = System.Environment.GetCommandLineArgs()[0];
			if (System.Environment.OSVersion.Version.Major >= 6)
				startInfo.Verb = "runas";
	        // This argument raises the new copy's argument count above one, so a second failure
	        // shows an error instead of restarting again.
	        startInfo.Arguments = "restarted";
            startInfo.WindowStyle = ProcessWindowStyle.Normal;
            startInfo.UseShellExecute = true; //Distinguishes this program from UAC (more below)
            try
            {
                process = Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                //We'll catch an exception if the user denies
                //the elevation request. Bail out.
                MessageBox.Show(ex.Message, "Error");
            }
            finally
            {
                if (process != null)
                    process.Dispose();
            }
		}
        #endregion

        //*****************************************
        //This is a hack at the registry is completely lost.
        private bool NeedMorePrivilidges()
        {
            // Creating the key is the probe; any failure writing the current user's registry is
            // treated as missing privileges.
            try
            {
                var rkRegistryKey = Registry.CurrentUser.CreateSubKey("Software\\PelsaTor\\Connect");
                rkRegistryKey.Close();
                return false;       // success return
            }
            catch (Exception)
            {
				// A count of one means only the executable path, so a first launch retries
				// elevated while a restarted copy reports the error.
				if (System.Environment.GetCommandLineArgs().Count() == 1)
					RestartAsAdmin();
				else
				   System.Windows.MessageBox.Show("There were insufficient security privileges to run this application.", "Startup Error");
                return true;
            }
        }

		private System.Threading.Mutex m_mutex;

		protected override void OnStartup(StartupEventArgs e)
		{
			
			// This check runs before the mutex is taken, so a restarted copy can take the mutex
			// while this one exits.
			if (NeedMorePrivilidges())
			{
				ConnectSharpClient.MainWindow.m_isExiting = true;
				Shutdown();
				return;
			}

            bool createdNew;
            // The field keeps the named mutex held for the process lifetime; a second copy gets
            // createdNew false and shuts down.
            m_mutex = new System.Threading.Mutex(true, "SendStuffWindowsInstance", out createdNew);
            if (!createdNew)
            {
                this.Shutdown();
                return;
            }

            // Only the copy that owns the mutex reaches base startup.
            base.OnStartup(e);

			HandleCommandArgs(e);

			CleanUpOldTempFiles();
		}
		protected override void OnExit(ExitEventArgs e)
		{
			base.OnExit(e);
		}

		//Highlight the whole textbox for a single click or a got focus message
		//This seems to be a general fix (that doesn't work in 3.0)
		private void TextBox_MouseEvent(object sender, System.Windows.RoutedEventArgs e)
		{
			(sender as TextBox).SelectAll();
		}
		private void TextBox_GotFocus(object sender, System.Windows.RoutedEventArgs e)
		{
			(sender as TextBox).SelectAll();
		}

		protected void HandleCommandArgs(StartupEventArgs e)
		{
			if (e.Args.Length < 1)
				return;
			// Only -importgooglecontacts is checked, and it needs at least six arguments; other
			// arguments are ignored.
			if (	(e.Args[0] == "-importgooglecontacts")
				&&	(e.Args.Length < 6))
			{
				MessageBox.Show	("Not enough params");
				return;
			}
			if (e.Args[0] == "-importgooglecontacts")
			{
				AddGoogleContact(e.Args[1], e.Args[2], e.Args[3], e.Args[4], float.Parse(e.Args[5], System.Globalization.CultureInfo.InvariantCulture));
				Shutdown();
			}
		}

		//*************************************
		public static void AddGoogleContact(string c_account, string c_pass, string name, string email, float percentDone )
		{
			// An empty name skips the request entirely.
			if ("" == name)
				return;

			string server = "https://contacts-server.example";//debug dev
			var cr = ConnectClient.CreateConnectRequest(eActionType.eCreateContact, server, c_account, c_pass);

			// Create a contact object to send with the request.
			var c = new ConnectContact();
			c.SetString(ConnectClient.CONTACT_FIELD_EMAIL, email);
			// The name is sent as UTF-8 bytes, while the email goes as a plain string.
			c.SetStringBytes (ConnectClient.CONTACT_FIELD_NAME, Utils.ToUtf8 (name));

			// Create a container to hold the response object we receive after sending the request.
			var boc = new BasicObjectContainer();

			// Send the request.
			eConnectionError err = ConnectClient.ConnectSendRequest(cr, c, boc);
			// A send failure returns without any message.
			if (err != eConnectionError.eNone)
				return;

			// Create a container to hold the response object we receive after sending the request.
			var bog = new BasicObjectGroup();
			eConnectParserError pErr = ConnectClient.ProcessConnectReply(bog, boc, eActionType.eCreateContact);
			if (!ConnectSharpClient.MainWindow.CheckParserError(pErr, bog, boc))
				return;

			// Get the response object form the response object container.
			BasicObject obj = bog.GetFirstObject();

			// A null cast result means the reply held no contact; the outcome is only written to
			// the console.
			ConnectContact contact = ConnectClient.CastToContact(obj);
			if (null == contact)
				Console.WriteLine("failed to add contact\t" + name);
			else
				Console.WriteLine("added contact\t" + name);
		}
        
        private void DeleterThreadProc()
		{
			try
			{
				// Only files directly in the scwtemp folder are deleted; subfolders and the folder
				// itself stay.
				string temppath = System.IO.Path.GetTempPath() + "scwtemp";
				if (System.IO.Directory.Exists(temppath))
				{
					string[] list = System.IO.Directory.GetFiles(temppath);
					foreach (string file in list)
					{
						try
						{
							// Each delete has its own catch, so a file in use does not stop the
							// rest.
							System.IO.File.Delete(file);
						}
						catch (Exception) { }
					}
				}
			}
			catch (Exception) { }
		}

		private void CleanUpOldTempFiles()
		{
			// Runs on its own thread so startup does not wait; it is a foreground thread by
			// default, so exit waits for it.
			System.Threading.ThreadStart ts = new System.Threading.ThreadStart (DeleterThreadProc);
			System.Threading.Thread dthrd = new System.Threading.Thread (ts);
				 
			dthrd.Start();
		}
    }
}
