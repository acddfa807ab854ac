/*
 * Passes the page's appearing, disappearing and back-button events on to its binding context
 * whenever that object implements IContentPageEvent. Each override runs the base handler first.
 */
using Xamarin.Forms;
using XFComponents.Interfaces;

namespace XFComponents.Ext
{
    public class ContentPageExt : ContentPage
    {
        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (BindingContext is IContentPageEvent)
            {
                ((IContentPageEvent)BindingContext).OnAppearing();
            }
        }
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (BindingContext is IContentPageEvent)
            {
                ((IContentPageEvent)BindingContext).OnDisappearing();
            }
        }
        protected override bool OnBackButtonPressed()
        {
            // The base result is worked out first and handed to the binding context. Its return
            // value then replaces the default, so it can keep or override the page's back-button
            // handling.
            bool defaultBackButton = base.OnBackButtonPressed();
            if (BindingContext is IContentPageEvent)
            {
                defaultBackButton = ((IContentPageEvent)BindingContext).OnBackButtonPressed(defaultBackButton);
            }

            return defaultBackButton;
        }
    }
}
