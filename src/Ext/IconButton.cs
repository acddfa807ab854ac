/*
 * Holds two XAML helpers. IconButton is an Image that runs a bindable command when tapped.
 * IconExtension is a markup extension that turns an icon enum value or a raw resource path into an
 * embedded-resource ImageSource. For an enum value, the file name comes from the icon name plus
 * the chosen colour.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XFComponents.Ext
{
    public class IconButton : Image
    {

        /// <summary>
        /// Defaults to null, which makes taps do nothing; it is bound two-way.
        /// </summary>
        public static readonly BindableProperty TappedCommandProperty = BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(object), null, BindingMode.TwoWay);

        public static readonly BindableProperty TappedCommandParametersProperty = BindableProperty.Create("TappedCommandParameters", typeof(object), typeof(object), null, BindingMode.TwoWay);


        /// <summary>
        /// The command executed when the image is tapped.
        /// </summary>
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }

        /// <summary>
        /// The Parameters of The Command.
        /// </summary>
        public object TappedCommandParameters
        {
            get { return GetValue(TappedCommandParametersProperty); }
            set { SetValue(TappedCommandParametersProperty, value); }
        }

        public IconButton()
        {
            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += TapImage_Tapped;
            // The recognizer is attached in the constructor, so every instance reacts to taps
            // without extra markup.
            this.GestureRecognizers.Add(tap);
        }

        /// <summary>
        /// CanExecute and Execute both get TappedCommandParameters.
        /// </summary>
        void TapImage_Tapped(object sender, EventArgs e)
        {
            // Nothing runs if there is no command or if CanExecute returns false; the same
            // parameter object goes to both calls.
            if (TappedCommand != null) { if (TappedCommand.CanExecute(TappedCommandParameters)) { TappedCommand.Execute(TappedCommandParameters); } }
        }

    }



    /// <summary>
    /// ContentProperty lets a bare value inside the extension be assigned to Source.
    /// </summary>
    [ContentProperty("Source")]
    public class IconExtension : IMarkupExtension
    {
        public enum Icons
        {
            Account,
            Delete,
            Key,
            Right,
            /// <summary>
            /// None makes ReturnIcon return null, so ProvideValue yields no image.
            /// </summary>
            None
        }

        public enum IconsColor
        {
            Black,
            White
        }
        /// <summary>
        /// Source and Icon share this backing value, so the last one set wins. Source reads null
        /// once an Icon is set, and Icon reads None once a string is set.
        /// </summary>
        private object _source
        {
            get;
            set;
        }

        #region Assign Icons
        public string Source
        {
            get { return _source is string ? ((string)_source) : null; }
            set { _source = value; }
        }

        public Icons Icon
        {
            get { return _source is Icons ? (Icons)_source : Icons.None; }
            set { _source = value; }
        }
        #endregion
        #region Return Strings
        /// <summary>
        /// For example, Icon Key with Color Black gives "XFComponents.Icons.key_black.png". Any
        /// non-enum source is cast to string and returned as a resource path, and null passes
        /// through as null.
        /// </summary>
        public string ReturnIcon(object source)
        {
            if (source is Icons)
            {
                switch ((Icons)source)
                {
                    case Icons.None:
                        return null;
                    case Icons.Delete:
                        return "XFComponents.Icons.delete_" + ReturnColor() + ".png";
                    case Icons.Key:
                        return "XFComponents.Icons.key_" + ReturnColor() + ".png";
                    case Icons.Account:
                        return "XFComponents.Icons.account_" + ReturnColor() + ".png";
                    case Icons.Right:
                        return "XFComponents.Icons.right_" + ReturnColor() + ".png";


                }
            }
            else
                return (string)source;

            // Reached only for Icons values that match no case, such as undefined numeric values.
            return null;
        }

        #endregion

        public string ReturnColor()
        {
            // Any value other than Black yields "white".
            if (Color == IconsColor.Black)
            {
                return "black";
            }
            else
                return "white";
        }

        #region TypeConvert and Extension Properties
        /// <summary>
        /// White unless set, so icons resolve to the _white files by default.
        /// </summary>
        public IconsColor Color { get; set; } = IconsColor.White;
        #endregion

        #region ProvideValue

        /// <summary>
        /// A null path returns null instead of calling ImageSource.FromResource.
        /// </summary>
        public object ProvideValue(IServiceProvider serviceProvider)
        {
            string source = ReturnIcon(_source);
            if (source == null)
                return null;

            return ImageSource.FromResource(source);
        }
        #endregion
    }
}
