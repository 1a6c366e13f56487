using System;
using System.Linq;
using Host;
using Xamarin.Forms;

namespace SpeechPathology.Tests
{
    /// <summary>
    /// Touches the page in front of the host stand-in as a user would.
    /// </summary>
    static class Screen
    {
        public static Page Page => Program.CurrentPage;

        public static T Find<T>(Func<T, bool> match = null) where T : Element
        {
            return Program.Descendants(Page).OfType<T>().First(e => match == null || match(e));
        }

        public static void Tap(string buttonText)
        {
            ((IButtonController)Find<Button>(b => b.Text == buttonText)).SendClicked();
        }

        public static void TapToolbarItem(string name)
        {
            ((IMenuItemController)Page.ToolbarItems.Single(t => t.Text == name)).Activate();
        }
    }
}
