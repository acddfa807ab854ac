/*
 * Popup operations: show a loading message, count open popups, and close the top popup or all of
 * them.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace XFComponents.Interfaces
{
    public interface IPopupManager
    {
         int CountPopupOpen { get; }

         Color FontColor { get; set; }

        Task LoadingPopup(string msg);

        void ClosePopup();

        Task CloseAllPopup();


    }
}
