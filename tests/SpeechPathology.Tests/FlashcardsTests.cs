/*
 * Walks the flashcards flow: pick a sound, then pick a sound to exclude or skip. The tests check
 * which cards the carousel holds and that the play image hands the card's file to the host player.
 * The expected lists keep cards with the chosen sound and drop those with the excluded one; b
 * without s drops bus.
 */
using System.IO;
using System.Linq;
using DLToolkit.Forms.Controls;
using Host;
using CarouselView = PanCardView.CarouselView;
using SpeechPathology.Models;
using Xamarin.Forms;
using Xunit;

namespace SpeechPathology.Tests
{
    public class FlashcardsTests
    {
        /// <summary>
        /// Passing null takes the Skip toolbar item instead of a second tap, so nothing is
        /// excluded.
        /// </summary>
        static CarouselView OpenCards(string sound, string excludedSound)
        {
            Screen.Tap("Flashcards");
            Screen.Find<FlowListView>().TapItem(sound);
            if (excludedSound == null)
            {
                Screen.TapToolbarItem("Skip");
            }
            else
            {
                Screen.Find<FlowListView>().TapItem(excludedSound);
            }
            return Screen.Find<CarouselView>();
        }

        static void TapPlay()
        {
            // The play control is the first image with a gesture recognizer; its command runs as a
            // tap would.
            var play = Screen.Find<Image>(i => i.GestureRecognizers.Count > 0);
            ((TapGestureRecognizer)play.GestureRecognizers[0]).Command.Execute(null);
        }

        [Fact]
        public void ChosenSoundsCardsPlayTheirSounds()
        {
            Program.Start();
            Screen.Tap("Flashcards");
            Assert.Equal("Select sound", Screen.Find<Label>().Text);
            Assert.Equal(new[] { "b", "k", "s" }, Screen.Find<FlowListView>().FlowItemsSource.Cast<string>());
            Assert.Empty(Screen.Page.ToolbarItems);
            Screen.Find<FlowListView>().TapItem("b");
            Assert.Equal("Select excluded sound", Screen.Find<Label>().Text);
            // The excluded-sound choices leave out the sound already chosen.
            Assert.Equal(new[] { "k", "s" }, Screen.Find<FlowListView>().FlowItemsSource.Cast<string>());
            Assert.Equal("Skip", Screen.Page.ToolbarItems.Single().Text);

            Screen.Find<FlowListView>().TapItem("s");
            var cards = Screen.Find<CarouselView>();
            Assert.Equal(new[] { "ball", "robot", "book" }, cards.ItemsSource.Cast<Flashcard>().Select(f => f.Text));

            Screen.Page.Navigation.PopToRootAsync();
            cards = OpenCards("b", null);
            Assert.Equal(new[] { "ball", "robot", "bus", "book" }, cards.ItemsSource.Cast<Flashcard>().Select(f => f.Text));
            cards.SelectedIndex = 1;
            Assert.Equal("robot", Screen.Find<Label>().Text);
            // The span shows the card's number counted from one, so index 1 shows 2.
            Assert.Equal("2", Screen.Find<Label>(l => l.FormattedText != null).FormattedText.Spans[0].Text);
            TapPlay();
            // The host player prints the file's full path under Assets and its size.
            Assert.Equal($"Playing {Path.Combine(System.AppContext.BaseDirectory, "Assets", "robot.wav")} (1644 bytes)", Program.Printed.Last());
        }

        [Fact]
        public void CardWithoutSoundFilePlaysNothing()
        {
            Program.Start();
            var cards = OpenCards("s", "k");
            Assert.Equal(new[] { "sun", "glass", "bus" }, cards.ItemsSource.Cast<Flashcard>().Select(f => f.Text));
            var printed = Program.Printed.Count;

            cards.SelectedIndex = 1;
            TapPlay();

            // Nothing is printed: glass, at index 1, has no sound file, so no sound plays.
            Assert.Equal(printed, Program.Printed.Count);
        }
    }
}
