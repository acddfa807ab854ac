// Stand-in for Rg.Plugins.Popup, which NuGet does not serve here: only what XFComponents calls.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    /// <summary>
    /// The stack of open popups; the last pushed is on top.
    /// </summary>
    public static class PopupNavigation
    {
        private static readonly List<PopupPage> stack = new List<PopupPage>();

        public static IReadOnlyList<PopupPage> PopupStack
        {
            get { return stack; }
        }

        public static Task PushAsync(PopupPage page)
        {
            stack.Add(page);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Removes the top popup; throws when none is open.
        /// </summary>
        public static Task PopAsync()
        {
            if (stack.Count == 0)
            {
                throw new System.InvalidOperationException("No popup is open.");
            }
            stack.RemoveAt(stack.Count - 1);
            return Task.CompletedTask;
        }
    }
}
