using System.Windows.Controls;

namespace ConnectSharpClient
{
	/// <summary>
	/// Description for download_locked.
	/// </summary>
	public partial class Download_Locked : UserControl
	{
	    public Download_Locked()
		{
			// Loads the XAML layout, which holds only an empty grid.
			InitializeComponent();
		}
	}
}
