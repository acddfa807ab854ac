/*
 * Checks IconButton and IconExtension: a tap on the button's first gesture recognizer runs
 * TappedCommand with TappedCommandParameters, or nothing when no command is set. The extension
 * turns an icon and colour, or a raw resource name, into a stream image source that opens.
 * Resource names follow XFComponents.Icons.name_colour.png with white as the default, and no icon
 * gives null. The constructor calls Forms.Init, so each test starts with platform services set.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;
using XFComponents.Ext;
using static XFComponents.Ext.IconExtension;

namespace XFComponents.Tests
{
    public class IconButtonTests
    {
        public IconButtonTests()
        {
            Forms.Init();
        }

        /// <summary>
        /// ProvideValue returns object, so the cast is what lets a test open the stream; it throws
        /// if the extension gave another kind of source.
        /// </summary>
        private static Task<Stream> Open(object source)
        {
            return ((StreamImageSource)source).Stream(CancellationToken.None);
        }

        [Fact]
        public void TapRunsTheCommandWithItsParameters()
        {
            object received = null;
            IconButton button = new IconButton { TappedCommand = new Command(p => received = p), TappedCommandParameters = "row 3" };

            ((TapGestureRecognizer)button.GestureRecognizers[0]).SendTapped(button);

            Assert.Equal("row 3", received);
        }

        [Fact]
        public void TapWithNoCommandRunsNothing()
        {
            // The test passes as long as tapping a button with no command does not throw.
            IconButton button = new IconButton();

            ((TapGestureRecognizer)button.GestureRecognizers[0]).SendTapped(button);
        }

        [Fact]
        public async Task EveryIconInEveryColourOpensAnEmbeddedImage()
        {
            // Four icons times two colours gives eight images, and each must open to a non-null
            // stream.
            foreach (Icons icon in new[] { Icons.Account, Icons.Delete, Icons.Key, Icons.Right })
            {
                foreach (IconsColor color in new[] { IconsColor.Black, IconsColor.White })
                {
                    Assert.NotNull(await Open(new IconExtension { Icon = icon, Color = color }.ProvideValue(null)));
                }
            }
        }

        [Fact]
        public void IconNamesItsResourceInWhiteUnlessAColourIsSet()
        {
            IconExtension extension = new IconExtension { Icon = Icons.Key };
            Assert.Equal("XFComponents.Icons.key_white.png", extension.ReturnIcon(extension.Icon));

            extension.Color = IconsColor.Black;
            Assert.Equal("XFComponents.Icons.key_black.png", extension.ReturnIcon(extension.Icon));
        }

        [Fact]
        public async Task SourceNamesAnyResource()
        {
            object source = new IconExtension { Source = "XFComponents.Icons.right_black.png" }.ProvideValue(null);

            Assert.NotNull(await Open(source));
        }

        [Fact]
        public void NoIconGivesNoImage()
        {
            // Both an unset icon and Icons.None must yield null, so no image is shown.
            Assert.Null(new IconExtension().ProvideValue(null));
            Assert.Null(new IconExtension { Icon = Icons.None }.ProvideValue(null));
        }
    }
}
