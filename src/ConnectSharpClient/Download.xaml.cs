/*
 * Code-behind for the Download control; the constructor only loads its markup through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace ConnectSharpClient
{
    public partial class Download : UserControl
    {
        public Download()
        {
            InitializeComponent();
        }
   }
}
