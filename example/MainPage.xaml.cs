/*
 * Main page of the example; its constructor builds the compiled XAML content before anything reads
 * its named controls.
 */
using Xamarin.Forms.Xaml;
using XFComponents.Ext;

namespace XFComponents.Example
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainPage : ContentPageExt
    {
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
