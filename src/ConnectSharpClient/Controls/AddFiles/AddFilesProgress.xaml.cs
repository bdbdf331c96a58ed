/*
 * Progress panel shown while a share is created. Becoming visible disables navigation in
 * MainWindow, fills in the file name and description, and starts creation through the main
 * window's FilesControl. Hiding the panel enables navigation again, and Cancel asks FilesControl
 * to stop.
 */
using System.Windows;
using System.Windows.Controls;

namespace ConnectSharpClient.Controls.AddFiles
{
	/// <summary>
	/// Description for add_files_progress.
	/// </summary>
	public partial class AddFilesProgress     : UserControl
	    {
        /// <summary>
        /// Set these before making the control visible; they are copied into the text blocks only
        /// when it becomes visible.
        /// </summary>
        public string currFilename = "";
        public string currDescription = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="AddFilesProgress"/> class.
        /// </summary>
        public AddFilesProgress()
        {
            //
            // Required to initialize variables
            //
            InitializeComponent();
            this.IsVisibleChanged += HandleVisibleChanged;
        }

        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var visible = (bool)e.NewValue;
            if (visible)
            {
                // The hosting window must be a MainWindow, or this cast throws.
                var app_window = (MainWindow)Window.GetWindow(this);
                MainWindow.m_navigation_disabled = true;
                file_name_text.Text = currFilename;
                description_text.Text = currDescription;
                app_window.FilesControl.CreateShare();
            }
            else
                MainWindow.m_navigation_disabled = false;
        }

        private void ClickCancel(object sender, RoutedEventArgs e)
        {
            var app_window = (MainWindow)Window.GetWindow(this);
            app_window.FilesControl.CancelShareCreation();
        }
    }
}
