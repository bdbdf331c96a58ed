/*
 * Asks the user to confirm deleting one share, currShare, which must be set before the page is
 * shown. On confirm it sends the delete request and drops the share from the shared list.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ConnectSharpClient.Controls.AddFiles
{
    public partial class DeleteFile : UserControl
    {
        public Files.SharesListControl.bindableShare currShare;

        public DeleteFile()
        {
            InitializeComponent();
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(HandleVisibleChanged);
        }

        void HandleVisibleChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // Refreshes the question each time the page becomes visible, so it names the share set
            // just before.
            if ((bool)e.NewValue && currShare != null)
                question_text.Text = String.Format("Do you want to delete the file \"{0}\"?", currShare.name);
        }

        private void ClickCancel(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowSharesControl(true);
        }

        private void ClickDelete(object sender, RoutedEventArgs e)
        {
            ConnectShare info = new ConnectShare();
            info.SetString(ConnectClient.SHARE_FIELD_ID, currShare.id);

            string error = null;
            // On failure the page stays open, with the reason in the files status.
            if (MainWindow.SendRequest(eActionType.eDeleteShare, info, msg => error = msg) == null)
            {
                MainWindow.SetFilesStatusText("The file could not be deleted.  " + error);
                return;
            }

            Files.SharesListControl.m_oc.Remove(currShare);
            MainWindow.ShowSharesControl(true);
            MainWindow.SetFilesStatusText("The file was deleted.");
        }
    }
}
