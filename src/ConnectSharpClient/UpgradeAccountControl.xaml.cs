using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ConnectSharpClient
{
    public partial class UpgradeAccountControl : UserControl
    {
        private readonly AccountTableModel m_model = new AccountTableModel();

        public UpgradeAccountControl()
        {
            // Loads the markup whose x:Class names this type.
            InitializeComponent();
            DataContext = m_model;
            IsVisibleChanged += HandleVisibleChanged;
        }

        /// <summary>
        /// Each time the page shows, the tier follows the user info's group name; a name that is no
        /// tier leaves it.
        /// </summary>
        private void HandleVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
                return;
            ConnectUserInfo user_info = MainWindow.GetUserInfo();
            string group_name = (user_info == null) ? null : user_info.GetString(ConnectClient.USER_INFO_FIELD_GROUP_NAME);
            if (Array.IndexOf(Enum.GetNames(typeof(AccountTableModel.AccountTypeEnum)), group_name) >= 0)
                m_model.AccountType = (AccountTableModel.AccountTypeEnum)Enum.Parse(typeof(AccountTableModel.AccountTypeEnum), group_name);
        }

    }
}
