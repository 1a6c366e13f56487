using System.Linq;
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
