using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using SendStuffClient;

namespace ConnectSharpClient
{
    public partial class UpgradeAccountControl : UserControl
    {
        public UpgradeAccountControl()
        {
            // Loads the markup whose x:Class names this type; its grid is empty.
            InitializeComponent();
        }

    }
}
