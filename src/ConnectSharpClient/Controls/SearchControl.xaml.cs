/*
 * Search results page. Its view model's Result points at the shared list SharesListControl.m_oc,
 * and the handlers act on the share or invite bound to the clicked element. Delete, edit and
 * invite hand the share to a page of the main window, set the page caption and hide this control.
 * Expire and resend send invite updates, and search text goes to MainWindow.SetSearchString.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using ConnectSharpClient.Files;

namespace ConnectSharpClient.Controls
{
    // ReSharper disable once PartialTypeWithSinglePart
	public partial class SearchControl
	    {
        /// <summary>
        /// Created once in the constructor. The list's DataContext is set to it only after the
        /// control is first shown.
        /// </summary>
        private readonly SearchControlViewModel _searchVm;

        public SearchControl()
        {
            InitializeComponent();
            IsVisibleChanged += HandleVisibleChanged;

            _searchVm = new SearchControlViewModel();
        }

        public SearchControlViewModel ViewModel
        {
            get {return _searchVm;}
        }

        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue) return;
            // Reassigned each time the control is shown, so PropertyChanged for Result fires even
            // when the collection is the same instance.
            _searchVm.Result = Files.SharesListControl.m_oc;

            // The DataContext is set by a dispatcher call queued at Normal priority. The view
            // model is passed as the callback argument and cast back inside the callback.
            Dispatcher.BeginInvoke( DispatcherPriority.Normal,
                                       new DispatcherOperationCallback(    arg =>
                                                                            {
                                                                                var search = arg as SearchControlViewModel;
                                                                                if (search != null) search_list.DataContext = search;
                                                                                return null;
                                                                            }),
                                    _searchVm);
        }

        private void ClickShowAll(object sender, RoutedEventArgs e)
        {
            // Clears the search text held by MainWindow, then switches to the shares control.
            MainWindow.SetSearchString("");
            MainWindow.ShowSharesControl(true);
        }

        private void ClickSearch(object sender, RoutedEventArgs e)
        {
            MainWindow.SetSearchString(search_text.Text);
        }

        private void border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles the expanded state of the result. If the sender is not a Border or its
            // DataContext is not a bindableShare, this throws NullReferenceException.
            var share = (sender as Border).DataContext as Files.SharesListControl.bindableShare;
            share.IsExpanded = !share.IsExpanded;
        }

        private void ClickDeleteFile(object sender, RoutedEventArgs e)
        {
            // The direct cast throws if the DataContext is some other type; the null check covers
            // only a button with no DataContext.
            var share = (SharesListControl.bindableShare)((Button)sender).DataContext;
            if (share == null)
                return;
            var app_window = (MainWindow)Window.GetWindow(this);
            app_window.delete_file_control.currShare = share;
            app_window.delete_file_control.Visibility = Visibility.Visible;
            app_window.PageCaption.Text = "Delete File";
            Visibility = Visibility.Hidden;
        }

        private void ClickInvite(object sender, RoutedEventArgs e)
        {
            // ClickReset also calls this, passing a Button built only to carry the share, so
            // nothing but DataContext is read from sender.
            var s = (SharesListControl.bindableShare)((Button)sender).DataContext;
            var app_window = (MainWindow)Window.GetWindow(this);
            app_window.add_invite_control.currShare = s;
            app_window.add_invite_control.Visibility = Visibility.Visible;
            app_window.add_invite_control.FileName.Text = s.name;
            app_window.add_invite_control.Description.Text = s.description;
            // The note box is prefilled with the account signature, and isResetting is cleared so
            // the page starts as a new invite.
            app_window.add_invite_control.note_box.Text = AccountControl.GetSignature();
            app_window.PageCaption.Text = "Add Invites";
            app_window.add_invite_control.isResetting = false;
            Visibility = Visibility.Hidden;
        }

        private void ClickDownload(object sender, RoutedEventArgs e)
        {
            var share = (SharesListControl.bindableShare)((Hyperlink)sender).DataContext;
            // The download URL is joined to the server address with no separator, so server "A"
            // and download_url "B" give "AB".
            var downloadURL = string.Format("{0}{1}", MainWindow.m_authInfo.m_server, share.download_url);
            Utils.GotoURL(downloadURL);
        }

        private void ClickEditFile(object sender, RoutedEventArgs e)
        {
            var share = (SharesListControl.bindableShare)((Button)sender).DataContext;
            if (share == null)
                return;
            var app_window = (MainWindow)Window.GetWindow(this);
            app_window.edit_file_control.currShare = share;
            app_window.edit_file_control.Visibility = Visibility.Visible;
            app_window.PageCaption.Text = "Edit File";
            Visibility = Visibility.Hidden;
        }

        private void ClickResend(object sender, RoutedEventArgs e)
        {
            var invite = (SharesListControl.Invite)((Button) sender).DataContext;
            if (invite == null)
                return;
            // Only the invite id and the resend flag are set; the add-invite page's ResendInvite
            // sends the request.
            var ci = new ConnectInvite();
            ci.SetString(ConnectClient.INVITE_FIELD_ID, invite.id);
            ci.SetBool(ConnectClient.INVITE_FIELD_RESEND, true);

            var w = (MainWindow)Window.GetWindow(this);
			w.add_invite_control.ResendInvite(ci);
        }

        private void ClickExpire(object sender, RoutedEventArgs e)
        {
            var invite = (SharesListControl.Invite)((Button) sender).DataContext;
            if (invite == null)
                return;
            // An invite expires by taking today as its expiration date.
            var ci = new ConnectInvite();
            ci.SetString(ConnectClient.INVITE_FIELD_ID, invite.id);
            // The date comes from the local clock in the fixed yyyy-MM-dd pattern.
            ci.SetString(ConnectClient.INVITE_FIELD_EXPIRATION, System.DateTime.Today.ToString("yyyy-MM-dd"));
            AddInvite.SendInvite(eActionType.eUpdateInvite, ci, "expired");
        }

        private void ClickReset(object sender, RoutedEventArgs e)
        {
            var invite = (SharesListControl.Invite)((Button) sender).DataContext;
            if (invite == null)
                return;
            // Opens the add-invite page as for a new invite to the share that holds this one, then
            // turns it into a reset of this invite.
            ClickInvite(new Button { DataContext = SharesListControl.m_oc.First(s => s.invites.Contains(invite)) }, e);
            var w = (MainWindow)Window.GetWindow(this);
            // These lines must follow ClickInvite, which sets isResetting to false. First throws
            // if no share in m_oc holds the invite.
            w.add_invite_control.isResetting = true;
            w.add_invite_control.currInvite = invite;
            w.add_invite_control.addresses_box.Text = invite.address_list;
            w.PageCaption.Text = "Reset Invite";
        }

        private void SearchKeyUp(object sender, KeyEventArgs e)
        {
            // Pressing Return in the search box searches, as the Search button does.
            if (e.Key == Key.Return)
                MainWindow.SetSearchString(search_text.Text);
        }
        private void ClickViewAllFiles(object sender, RoutedEventArgs e)
        {
            // Clears the search string but, unlike ClickShowAll, stays on the current page.
            MainWindow.SetSearchString("");
        }
    }

}
