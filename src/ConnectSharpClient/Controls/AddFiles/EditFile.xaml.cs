/*
 * Edits the name and description of one share picked from the shares list, and sends the changes
 * to the server as an update request. The caller sets currShare before the control is shown. When
 * the control becomes visible, it copies the share's name and description into the text boxes and
 * keeps them as a baseline. Save sends the share id plus any field whose box differs from that
 * baseline, merges the reply into the sent data, and writes name and description back into
 * currShare. Cancel and a successful save both collapse the control and show the shares list
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace ConnectSharpClient.Controls.AddFiles
{
    public partial class EditFile : UserControl
    {
        /// <summary>
        /// The share being edited, which must be set before the control is shown; Save reads its id
        /// with no null check.
        /// </summary>
        public Files.SharesListControl.bindableShare currShare;

        /// <summary>
        /// The name and description as loaded when the control was last shown; Save sends a field
        /// only when its box text differs from these.
        /// </summary>
        private string cached_filename = "";
        private string cached_desc = "";

        public EditFile()
        {
            InitializeComponent();
            IsVisibleChanged += new DependencyPropertyChangedEventHandler(HandleVisibleChanged);
        }

        void HandleVisibleChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // This runs only when the control turns visible, so each reopening refills the boxes
            // from currShare and drops edits from an earlier visit.
            if ((bool)e.NewValue && currShare != null)
            {
                cached_filename = filename_data.Text = currShare.name;
                cached_desc = desc_data.Text = currShare.description;
                // The counter uses the same 4000 limit as char_count_updater; for example, a
                // 150-character description shows 3850 chars left.
                desc_chars_left.Text = String.Format("{0} chars left", 4000 - cached_desc.Length);
            }
        }

        private void ReturnToList()
        {
            // This assumes the hosting window is a MainWindow; the cast throws for any other
            // window.
            MainWindow wind = (MainWindow)Window.GetWindow(this);
            wind.edit_file_control.Visibility = Visibility.Collapsed;
            MainWindow.ShowSharesControl(true);
        }

        private void ClickCancel(object sender, RoutedEventArgs e)
        {
            MainWindow.SetFilesStatusText("");
            ReturnToList();
        }

        private void ClickSave(object sender, RoutedEventArgs e)
        {
            String errorMsg = "";
            // An invalid name only opens the name popup: nothing is sent and errorMsg is never
            // shown.
            if (!Utils.IsValidFilename(filename_data.Text, ref errorMsg))
            {
                NamePopup.IsOpen = true;
                return;
            }

            ConnectRequest request = ConnectClient.CreateConnectRequest(eActionType.eUpdateShare,
                MainWindow.m_authInfo.m_server,
                MainWindow.m_authInfo.m_username,
                MainWindow.m_authInfo.m_password);
            BasicObjectContainer container = new BasicObjectContainer();

            ConnectShare info = new ConnectShare();

            // Unchanged fields are left out of the request, and the name goes through
            // AddFilesControl.GetFilename before UTF-8 encoding.
            if (cached_filename != filename_data.Text)
            {
                info.SetStringBytes(ConnectClient.SHARE_FIELD_NAME, Utils.ToUtf8(AddFilesControl.GetFilename(filename_data.Text)));
            }
            if (cached_desc != desc_data.Text)
            {
                info.SetStringBytes(ConnectClient.SHARE_FIELD_DESCRIPTION, Utils.ToUtf8(desc_data.Text));
            }

            // The id is always set, even when neither field changed, so the request names the
            // share to update.
            info.SetString(ConnectClient.SHARE_FIELD_ID, currShare.id);

            eConnectionError err = ConnectClient.ConnectSendRequest(request, info, container);
            // If sending fails, CheckRequestError reports through the files status text, and
            // currShare stays untouched.
            if (!Utils.CheckRequestError(err, request, MainWindow.SetFilesStatusText))
            {
                return;
            }

            BasicObjectGroup outputGroup = new BasicObjectGroup();
            eConnectParserError pErr = ConnectClient.ProcessConnectReply(outputGroup, container, eActionType.eUpdateShare);
            if (MainWindow.CheckParserError(pErr, outputGroup, container))
            {
                ConnectShare replyShare = ConnectClient.CastToShare(outputGroup.GetFirstObject());
                if (replyShare == null)
                {
                    MainWindow.SetFilesStatusText("The file could not be updated.");
                    return;
                }

                // currShare is refreshed from info after this merge, so a field that was not sent
                // because it was unchanged is read from whatever the merge put into info.
                info.Merge(replyShare);

                // Update the control
                currShare.name = Utils.FromUtf8(info.GetStringBytes(ConnectClient.SHARE_FIELD_NAME));
                currShare.abbrevFileName = Files.SharesListControl.GetAbbrevFilename(currShare.name);
                currShare.description = Utils.FromUtf8(info.GetStringBytes(ConnectClient.SHARE_FIELD_DESCRIPTION));

                ReturnToList();
                MainWindow.SetFilesStatusText("The file was successfully updated.");
                return;
            }
            else
            {
                // On a parser failure, the first reply object is checked for a server error whose
                // text is shown to the user.
                ConnectServerError sErr = ConnectClient.CastToServerError(outputGroup.GetFirstObject());
                if (sErr != null)
                {
                    MainWindow.SetFilesStatusText("The file could not be updated.  The server reported:\n" + sErr.GetError());
                    return;
                }
                else
                {
                    MainWindow.SetFilesStatusText("The file could not be updated.  No details were noted.");
                    return;
                }
            }
        }

        /// <summary>
        /// This is the key handler for the description box: text over 4000 characters is cut to its
        /// first 4000 and the event is marked handled. For example, 4005 characters become 4000 and
        /// the counter shows 0 chars left.
        /// </summary>
        void char_count_updater(Object sender, KeyEventArgs e)
        {
            const int limit = 4000;
            TextBox txt = (TextBox)sender;
            if (txt.Text.Length > limit)
            {
                e.Handled = true;
                txt.Text = txt.Text.Remove(limit);
            }
            desc_chars_left.Text = String.Format("{0} chars left", limit - txt.Text.Length);
        }
    }
}
