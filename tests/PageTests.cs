/*
 * Checks that ContentPageExt and TabbedPageExt forward appearing, back press and disappearing to a
 * binding context implementing IContentPageEvent, in that order, and that the back press result is
 * the view model's answer. With any other binding context the page keeps the base behaviour, whose
 * back press reports false.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xunit;
using XFComponents.Ext;
using XFComponents.Interfaces;

namespace XFComponents.Tests
{
    public class PageTests
    {
        public PageTests()
        {
            Forms.Init();
        }

        private class ViewModel : IContentPageEvent
        {
            public List<string> Calls = new List<string>();

            public void OnAppearing() { this.Calls.Add("appearing"); }

            public void OnDisappearing() { this.Calls.Add("disappearing"); }

            public bool OnBackButtonPressed(bool backButtonPressed)
            {
                // Records the flag it was given, such as "back False" as the test expects.
                this.Calls.Add("back " + backButtonPressed);
                return true;
            }
        }

        [Theory]
        [InlineData(typeof(ContentPageExt))]
        [InlineData(typeof(TabbedPageExt))]
        public void LifecycleReachesTheViewModelWhichDecidesTheBackPress(Type pageType)
        {
            // Activator needs a public parameterless constructor on each page type.
            Page page = (Page)Activator.CreateInstance(pageType);
            ViewModel viewModel = new ViewModel();
            page.BindingContext = viewModel;

            page.SendAppearing();
            bool handled = page.SendBackButtonPressed();
            page.SendDisappearing();

            Assert.True(handled);
            Assert.Equal(new[] { "appearing", "back False", "disappearing" }, viewModel.Calls);
        }

        [Theory]
        [InlineData(typeof(ContentPageExt))]
        [InlineData(typeof(TabbedPageExt))]
        public void OtherBindingContextGetsTheBaseBehaviourOnly(Type pageType)
        {
            Page page = (Page)Activator.CreateInstance(pageType);
            page.BindingContext = "not a view model";

            page.SendAppearing();
            // A plain string is not an IContentPageEvent, so the press is left unhandled.
            Assert.False(page.SendBackButtonPressed());
            page.SendDisappearing();
        }
    }
}
