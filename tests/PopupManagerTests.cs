/*
 * Checks PopupManager against the shared popup stack: LoadingPopup pushes a LoadingModal whose
 * lblMsg label shows the message in black and which stays open on a background tap. ClosePopup
 * removes only the top popup and does nothing on an empty stack, and CloseAllPopup empties it.
 * xUnit builds a new instance for each test and disposes it afterwards, so Dispose clears whatever
 * a test left open.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;
using XFComponents.Ext;
using XFComponents.Interfaces;
using XFComponents.Modals;

namespace XFComponents.Tests
{
    /// <summary>
    /// The popup stack is static, so these tests share one class and never run in parallel.
    /// </summary>
    public class PopupManagerTests : IDisposable
    {
        private readonly IPopupManager manager = new PopupManager();

        public PopupManagerTests()
        {
            Forms.Init();
        }

        public void Dispose()
        {
            // PopAsync throws on an empty stack, so the loop checks the count before each pop; the
            // returned task is already completed and is not awaited.
            while (PopupNavigation.PopupStack.Count > 0)
            {
                PopupNavigation.PopAsync();
            }
        }

        private string TopMessage()
        {
            // The top popup is the last entry, since pushes add to the end.
            LoadingModal top = (LoadingModal)PopupNavigation.PopupStack[PopupNavigation.PopupStack.Count - 1];
            return top.FindByName<Label>("lblMsg").Text;
        }

        [Fact]
        public async Task LoadingPopupShowsTheMessageInBlackAndStaysOnBackgroundTap()
        {
            await this.manager.LoadingPopup("Saving");

            Assert.Equal(1, this.manager.CountPopupOpen);
            LoadingModal modal = Assert.IsType<LoadingModal>(PopupNavigation.PopupStack[0]);
            Label label = modal.FindByName<Label>("lblMsg");
            Assert.Equal("Saving", label.Text);
            Assert.Equal(Color.Black, label.TextColor);
            Assert.False(modal.CloseWhenBackgroundIsClicked);
        }

        [Fact]
        public async Task ClosePopupClosesTheTopOneAndDoesNothingWhenNoneIsOpen()
        {
            // On an empty stack this call must not throw, even though PopAsync itself throws when
            // nothing is open.
            this.manager.ClosePopup();
            Assert.Equal(0, this.manager.CountPopupOpen);

            await this.manager.LoadingPopup("first");
            await this.manager.LoadingPopup("second");
            // Only "second" is removed, leaving "first" on top and one popup open.
            this.manager.ClosePopup();

            Assert.Equal(1, this.manager.CountPopupOpen);
            Assert.Equal("first", this.TopMessage());
        }

        [Fact]
        public async Task CloseAllPopupClosesEveryOpenPopup()
        {
            await this.manager.LoadingPopup("first");
            await this.manager.LoadingPopup("second");
            await this.manager.LoadingPopup("third");

            // Three popups are open here, and all of them must be gone afterwards.
            await this.manager.CloseAllPopup();

            Assert.Equal(0, this.manager.CountPopupOpen);
        }
    }
}
