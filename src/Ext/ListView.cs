/*
 * Extends the Forms list view so that each tapped item is deselected and then handed to a bindable
 * command, if one is set and CanExecute accepts the item.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XFComponents.Ext
{
    public class ListView : Xamarin.Forms.ListView
    {
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create("ItemTappedCommand", typeof(ICommand), typeof(ListView), null, BindingMode.TwoWay);

        public ICommand ItemTappedCommand
        {
            get { return (ICommand)GetValue(ItemTappedCommandProperty); }
            set { SetValue(ItemTappedCommandProperty, value); }
        }

        /// <summary>
        /// Both constructors call Initialize, so the tap handler is attached whichever caching
        /// strategy is used.
        /// </summary>
        public ListView() { Initialize(); }

        public ListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy) { Initialize(); }

        private void Initialize()
        {
            this.ItemTapped += ListView_ItemTapped;
        }

        /// <summary>
        /// Clearing SelectedItem removes the selection the tap created. The command receives
        /// e.Item, which the clearing does not change.
        /// </summary>
        void ListView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ((ListView)sender).SelectedItem = null;
            if (ItemTappedCommand != null && ItemTappedCommand.CanExecute(e.Item))
                ItemTappedCommand.Execute(e.Item);
        }
    }
}
