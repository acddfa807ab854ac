using Rg.Plugins.Popup.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XFComponents.Modals
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoadingModal : PopupPage
	{
		/// <summary>
		/// Sets the message after InitializeComponent, which creates lblMsg; the text is black
		/// unless PopupManager's FontColor says otherwise.
		/// </summary>
		public LoadingModal (string msg)
		{
			InitializeComponent();
            lblMsg.Text = msg;
            lblMsg.TextColor = Color.Black;
		}
	}
}
