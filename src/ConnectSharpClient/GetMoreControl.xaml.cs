using System.Windows;
using System.Windows.Controls;

namespace ConnectSharpClient
{
	/// <summary>
	/// Description for GetMoreControl.
	/// </summary>
	public partial class GetMoreControl     : UserControl
	    {
		/// <summary>
		/// Initializes a new instance of the <see cref="GetMoreControl"/> class.
		/// </summary>
		public GetMoreControl()
		{
			//
			// Required to initialize variables
			//
			InitializeComponent();
		}
	}
}
