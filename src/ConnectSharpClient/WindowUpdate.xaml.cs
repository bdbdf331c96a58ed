/*
 * Update prompt. Download opens the download page, suppresses the nag dialog and closes the main
 * window. No thanks hides the prompt and resumes login, either by starting automatic login or by
 * showing the login page.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConnectSharpClient
{
	/// <summary>
	/// Description for WindowUpdate.
	/// </summary>
    public partial class WindowUpdate : UserControl
    {
        public string downloadurl = "http://download-site.example";
        public string newversion = "0.0.0.0";
		/// <summary>
		/// Initializes a new instance of the <see cref="WindowUpdate"/> class.
		/// </summary>
		public WindowUpdate()
		{
			//
			// Required to initialize variables
			//
			InitializeComponent();
		}

        private void DownloadClick(object sender, RoutedEventArgs e)
        {
            // An empty URL falls back to the built-in default before the page is opened.
            if (0 == downloadurl.Length)
                downloadurl = "http://download-site.example";

            Utils.GotoURL(downloadurl);
            MainWindow.DontShowNagDialog();
            MainWindow.m_MainWindow.Close();
        }

        private void NoThanks(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Hidden;
            var app_window = (MainWindow)Window.GetWindow(this);
            // With auto-login, the progress view is shown and the login thread is started on this
            // control's dispatcher.
            if (app_window.LoginPage.autoLogin)
            {
                app_window.LoginPage.ShowLoginPageProgress(true);
                app_window.StartLoginThread (Dispatcher);
            }
            else
                app_window.LoginPage.Visibility = Visibility.Visible;
        }
    }
}
