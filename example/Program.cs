/*
 * Runs the example: after Forms.Init sets up platform services, it builds MainPage with a
 * MainViewModel, raises its lifecycle and tap events by hand and prints what comes back. It then
 * opens a loading popup through PopupManager, reads its message label from the popup stack and
 * closes it. Forms.Init runs before any page or popup is built.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using XFComponents.Ext;
using XFComponents.Interfaces;
using XFComponents.Modals;

namespace XFComponents.Example
{
    /// <summary>
    /// Drives MainPage as the platform would, then opens and closes a loading popup whose message
    /// is the first argument.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            Forms.Init();
            string message = args.Length > 0 ? args[0] : "Loading";
            MainPage page = new MainPage { BindingContext = new MainViewModel() };

            page.SendAppearing();
            Ext.ListView list = page.FindByName<Ext.ListView>("list");
            Console.WriteLine("Groups: " + string.Join(", ", list.TemplatedItems.ShortNames));
            // The first argument is the group index and the second the index within it; against
            // MainViewModel.Groups, group 1 row 0 is Carrot.
            list.NotifyRowTapped(1, 0, null);
            IconButton icon = page.FindByName<IconButton>("icon");
            ((TapGestureRecognizer)icon.GestureRecognizers[0]).SendTapped(icon);
            // The cast assumes the icon's Source is a stream image source; the stream it opens is
            // the embedded image whose length is printed.
            Stream image = await ((StreamImageSource)icon.Source).Stream(CancellationToken.None);
            Console.WriteLine("Icon image: " + image.Length + " bytes from the library's resources");
            Console.WriteLine("Page reports back button handled: " + page.SendBackButtonPressed());
            page.SendDisappearing();

            IPopupManager popups = new PopupManager();
            await popups.LoadingPopup(message);
            // Nothing else has been pushed, so the loading modal is the only entry and sits at
            // index 0.
            LoadingModal modal = (LoadingModal)PopupNavigation.PopupStack[0];
            Console.WriteLine("Popups open: " + popups.CountPopupOpen + ", message: " + modal.FindByName<Label>("lblMsg").Text);
            // Closes the top popup, so the second count is one less than the first.
            popups.ClosePopup();
            Console.WriteLine("Popups open: " + popups.CountPopupOpen);
        }
    }
}
