/*
 * Checks the extended ListView: NotifyRowTapped with a group index and an index within it runs
 * ItemTappedCommand with that item and leaves no selection. Grouped ListGroup sources expose
 * titles, short names and live item counts through TemplatedItems.
 */
using Xamarin.Forms;
using Xunit;
using XFComponents.Model;

namespace XFComponents.Tests
{
    public class ListViewTests
    {
        public ListViewTests()
        {
            Forms.Init();
        }

        [Fact]
        public void RowTapRunsTheCommandWithTheItemAndClearsTheSelection()
        {
            object tapped = null;
            Ext.ListView list = new Ext.ListView { ItemsSource = new[] { "a", "b" } };
            list.ItemTappedCommand = new Command(item => tapped = item);

            // A flat list counts as group 0, so index 1 picks "b".
            list.NotifyRowTapped(0, 1, null);

            Assert.Equal("b", tapped);
            Assert.Null(list.SelectedItem);
        }

        [Fact]
        public void RowTapWithNoCommandRunsNothing()
        {
            Ext.ListView list = new Ext.ListView { ItemsSource = new[] { "a" } };

            // With no command set, the tap must neither throw nor leave a selection.
            list.NotifyRowTapped(0, 0, null);

            Assert.Null(list.SelectedItem);
        }

        [Fact]
        public void ListGroupsGiveTitlesShortNamesAndFollowTheirItems()
        {
            ListGroup<string> fruits = new ListGroup<string>("Fruits", "F") { "apple" };
            ListGroup<string> vegetables = new ListGroup<string>("Vegetables", "V") { "carrot", "leek" };
            Ext.ListView list = new Ext.ListView
            {
                IsGroupingEnabled = true,
                GroupDisplayBinding = new Binding("Title"),
                GroupShortNameBinding = new Binding("ShortName"),
                ItemsSource = new[] { fruits, vegetables }
            };

            // Taken before banana is added, so the count of 2 below shows that the groups follow
            // later changes to fruits.
            ITemplatedItemsList<Cell> groups = list.TemplatedItems;

            fruits.Add("banana");

            // Short names come from GroupShortNameBinding and group names from
            // GroupDisplayBinding, in ItemsSource order.
            Assert.Equal(new[] { "F", "V" }, groups.ShortNames);
            Assert.Equal("Vegetables", groups.GetGroup(1).Name);
            Assert.Equal(2, groups.GetGroup(0).Count);
        }
    }
}
