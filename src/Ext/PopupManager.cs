/*
 * Implements IPopupManager over the Rg.Plugins.Popup navigation stack. It opens a loading popup
 * whose message uses FontColor, reports how many popups are open, and closes either the top popup
 * or all of them.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using Xamarin.Forms;
using XFComponents.Interfaces;
using XFComponents.Modals;


namespace XFComponents.Ext
{
    public class PopupManager : IPopupManager
    {
        public PopupManager()
        {
        }


        async Task OpenPopup(PopupPage page)
        {
            await PopupNavigation.PushAsync(page);
        }

        public int CountPopupOpen
        {
            get
            {
                return PopupNavigation.PopupStack.Count;
            }
        }

        /// <summary>
        /// The colour of the loading popup's message; black unless set.
        /// </summary>
        public Color FontColor
        {
            get;
            set;
        } = Color.Black;

        public async Task LoadingPopup(string msg)
        {
            LoadingModal page = new LoadingModal(msg);
            // This runs after the LoadingModal constructor sets black text, so FontColor wins. It
            // requires the page to contain a Label named lblMsg.
            page.FindByName<Label>("lblMsg").TextColor = this.FontColor;
            await OpenPopup(page);
        }

        public async void ClosePopup()
        {
            // Pops only when the stack is not empty; otherwise nothing happens.
            if (PopupNavigation.PopupStack.Count > 0)
            {
                await PopupNavigation.PopAsync();
            }
        }

        public async Task CloseAllPopup()
        {
            // The count is captured before popping, and each PopAsync is awaited in turn. For
            // example, three open popups lead to three pops.
            int count = PopupNavigation.PopupStack.Count;
            for (int i = 0; i < count; i++)
            {
                await PopupNavigation.PopAsync();
            }
        }
    }
}
