/*
 * Backs the example page with two fixed groups of strings, commands that print what was tapped,
 * and lifecycle handlers that log each call. Program sets it as the page's binding context, so the
 * page's appearing, disappearing and back-button events reach these methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using XFComponents.Interfaces;
using XFComponents.Model;

namespace XFComponents.Example
{
    public class MainViewModel : IContentPageEvent
    {
        /// <summary>
        /// Each group takes a title and a short name, such as "F" for Fruits, with its items added
        /// by collection initialisers.
        /// </summary>
        public List<ListGroup<string>> Groups { get; } = new List<ListGroup<string>>
        {
            new ListGroup<string>("Fruits", "F") { "Apple", "Banana" },
            new ListGroup<string>("Vegetables", "V") { "Carrot" }
        };

        public ICommand ItemTappedCommand { get; } = new Command(item => Console.WriteLine("Row tapped: " + item));

        public ICommand IconTappedCommand { get; } = new Command(parameter => Console.WriteLine("Icon tapped: " + parameter));

        public void OnAppearing()
        {
            Console.WriteLine("View model: appearing");
        }

        public void OnDisappearing()
        {
            Console.WriteLine("View model: disappearing");
        }

        public bool OnBackButtonPressed(bool backButtonPressed)
        {
            Console.WriteLine("View model: back button, default " + backButtonPressed + ", handled here");
            // Returning true reports the back press as handled whatever default is passed in, and
            // Program prints that answer.
            return true;
        }
    }
}
