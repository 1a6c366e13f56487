using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Host;
using SpeechPathology.Views;
using Xamarin.Forms;
using Xunit;

// The app's Xamarin.Forms state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SpeechPathology.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The app's data and documents folders start empty in every test run.
        /// </summary>
        [ModuleInitializer]
        internal static void UseFreshFolders()
        {
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "data"));
            Environment.SetEnvironmentVariable("HOME", folder);
        }

        [Fact]
        public void StartShowsMainTilesWithoutArticulationTile()
        {
            var app = Program.Start();

            var masterDetail = Assert.IsType<MasterDetailView>(app.MainPage);
            Assert.Equal("iSpeakSpanish", masterDetail.Master.Title);
            var main = Assert.IsType<MainView>(Program.CurrentPage);
            var tiles = Program.Descendants(main).OfType<Button>().Select(b => b.Text);
            Assert.Equal(new[] { "Age calculator", "Flashcards", "Worksheets" }, tiles);
        }
    }
}
