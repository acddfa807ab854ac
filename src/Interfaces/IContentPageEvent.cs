/*
 * Page lifecycle callbacks; the back-button callback receives the default result and returns the
 * final one.
 */
namespace XFComponents.Interfaces
{
    public interface IContentPageEvent
    {
        void OnAppearing();
        void OnDisappearing();
        bool OnBackButtonPressed(bool backButtonPressed);
    }
}
