using System.Windows;
using System.Windows.Controls;
using ConnectSharpClient.Files;

namespace ConnectSharpClient.Controls
{
    public partial class AddInvite : UserControl
    {
        public SharesListControl.bindableShare currShare;
        public bool isResetting;

        public AddInvite()
        {
            InitializeComponent();
        }

        private void ClickCancel(object sender, RoutedEventArgs e)
        {
            MainWindow.ShowSharesControl(true);
        }

        private void ClickSend(object sender, RoutedEventArgs e)
        {
            if (addresses_box.Text.Trim() == "")
            {
                MainWindow.SetFilesStatusText("Please enter the e-mail addresses to invite.");
                return;
            }

            var invite = new ConnectInvite();
            invite.SetString(ConnectClient.INVITE_FIELD_SHARE_ID, currShare.id);
            invite.SetString(ConnectClient.INVITE_FIELD_ADDRESS_LIST, addresses_box.Text.Trim());
            invite.SetStringBytes(ConnectClient.INVITE_FIELD_NOTE, Utils.ToUtf8(note_box.Text));
            if (expiration_picker.SelectedDate.HasValue)
                invite.SetString(ConnectClient.INVITE_FIELD_EXPIRATION, expiration_picker.SelectedDate.Value.ToString("yyyy-MM-dd"));

            string error = null;
            BasicObjectGroup reply = MainWindow.SendRequest(eActionType.eCreateInvite, invite, msg => error = msg);
            ConnectInvite sent = (reply == null) ? null : ConnectClient.CastToInvite(reply.GetFirstObject());
            if (sent == null)
            {
                MainWindow.SetFilesStatusText("The invite could not be sent.  " + error);
                return;
            }

            currShare.invites.Add(new SharesListControl.Invite(sent));
            addresses_box.Text = "";
            note_box.Text = "";
            expiration_picker.SelectedDate = null;
            MainWindow.ShowSharesControl(true);
            MainWindow.SetFilesStatusText("The invite was sent.");
        }

        public void ResendInvite(ConnectInvite invite)
        {
            string error = null;
            if (MainWindow.SendRequest(eActionType.eUpdateInvite, invite, msg => error = msg) == null)
                MainWindow.SetFilesStatusText("The invite could not be resent.  " + error);
            else
                MainWindow.SetFilesStatusText("The invite was resent.");
        }
    }
}
