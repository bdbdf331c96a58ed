/*
 * Builds an invite for currShare from the form and sends it as a new invite or, when isResetting,
 * as an update of currInvite. SendInvite makes the request for both paths and for ResendInvite,
 * and writes the outcome to the files status.
 */
using System.Windows;
using System.Windows.Controls;
using ConnectSharpClient.Files;

namespace ConnectSharpClient.Controls
{
    public partial class AddInvite : UserControl
    {
        public SharesListControl.bindableShare currShare;
        /// <summary>
        /// When true, an update is sent instead of a create, carrying currInvite's id, so
        /// currInvite must be set.
        /// </summary>
        public bool isResetting;
        // The invite that Send resets while isResetting.
        public SharesListControl.Invite currInvite;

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
            // Only blank input is refused; the address text is sent trimmed, with no check of each
            // address.
            if (addresses_box.Text.Trim() == "")
            {
                MainWindow.SetFilesStatusText("Please enter the e-mail addresses to invite.");
                return;
            }

            var invite = new ConnectInvite();
            invite.SetString(ConnectClient.INVITE_FIELD_SHARE_ID, currShare.id);
            if (isResetting)
                invite.SetString(ConnectClient.INVITE_FIELD_ID, currInvite.id);
            invite.SetString(ConnectClient.INVITE_FIELD_ADDRESS_LIST, addresses_box.Text.Trim());
            invite.SetStringBytes(ConnectClient.INVITE_FIELD_NOTE, Utils.ToUtf8(note_box.Text));
            // When no date is picked, no expiration field is sent.
            if (expiration_picker.SelectedDate.HasValue)
                invite.SetString(ConnectClient.INVITE_FIELD_EXPIRATION, expiration_picker.SelectedDate.Value.ToString("yyyy-MM-dd"));

            BasicObjectGroup reply = SendInvite(isResetting ? eActionType.eUpdateInvite : eActionType.eCreateInvite, invite, isResetting ? "reset" : "sent");
            ConnectInvite sent = (reply == null) ? null : ConnectClient.CastToInvite(reply.GetFirstObject());
            // SendInvite has already put the reason in the status, so the form is kept as typed.
            if (sent == null)
                return;

            // A reset copies back the address list the server returned; a new invite joins the
            // share's invite list.
            if (isResetting)
                currInvite.address_list = sent.GetString(ConnectClient.INVITE_FIELD_ADDRESS_LIST);
            else
                currShare.invites.Add(new SharesListControl.Invite(sent));
            addresses_box.Text = "";
            note_box.Text = "";
            expiration_picker.SelectedDate = null;
            MainWindow.ShowSharesControl(true);
        }

        public void ResendInvite(ConnectInvite invite)
        {
            // Sends the invite as given, with the update action; the status then reads "resent" or
            // gives the reason it failed.
            SendInvite(eActionType.eUpdateInvite, invite, "resent");
        }

        /// <summary>
        /// Sends the invite request; the files status says the invite was done, or why not.
        /// </summary>
        public static BasicObjectGroup SendInvite(eActionType action, ConnectInvite invite, string done)
        {
            string error = null;
            BasicObjectGroup reply = MainWindow.SendRequest(action, invite, msg => error = msg);
            // Example: with done set to "sent", the status reads "The invite was sent." or "The
            // invite could not be sent." followed by the error.
            MainWindow.SetFilesStatusText(reply == null ? "The invite could not be " + done + ".  " + error : "The invite was " + done + ".");
            return reply;
        }
    }
}
