/*
 * Runs articulation tests through the host and checks their scoring. One path starts from the age
 * calculator and answers six words. It checks the per-sound and overall scores, the recorded
 * answers and a one-page PDF report. The other starts from the main view model's command, picks
 * the Final position and answers three words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Host;
using PdfSharpCore.Pdf.IO;
using SpeechPathology.Controls;
using SpeechPathology.Models;
using SpeechPathology.ViewModels;
using SpeechPathology.Views;
using Xamarin.Forms;
using Xunit;

namespace SpeechPathology.Tests
{
    public class ArticulationTestTests
    {
        /// <summary>
        /// Taps Correct or Incorrect once per value, in order, each answering the word then on
        /// screen.
        /// </summary>
        static void Answer(params bool[] answers)
        {
            foreach (var isCorrect in answers)
            {
                Screen.Tap(isCorrect ? "Correct" : "Incorrect");
            }
        }

        [Fact]
        public void TestByAgeGivesResultsAndReport()
        {
            Program.Start();
            Screen.Tap("Age calculator");
            // Only the first picker, the birth date, is set, to 31 months before today, so the age
            // is 2 years 7 months.
            Screen.Find<DatePicker>().Date = DateTime.Today.AddMonths(-31);
            Screen.Tap("Continue");
            Screen.Tap("speech sounds");

            Assert.IsType<ArticulationTestView>(Screen.Page);
            Assert.Equal("pig", Screen.Find<Label>().Text);
            Answer(true, false, true, true, true);
            Assert.Equal("drum", Screen.Find<Label>().Text);
            Answer(true);
            Screen.Tap("sound test results");
            var soundResults = Screen.Find<ListView>().ItemsSource.Cast<SoundTestResultsViewModel.SoundResult>();
            // p scores 2 of 3, giving 67, and m scores 3 of 3, giving 100, listed in the order the
            // sounds first appear.
            Assert.Equal(new[] { "p 67", "m 100" }, soundResults.Select(r => $"{r.Sound} {r.Score}"));

            Screen.Page.Navigation.PopAsync();
            Screen.Tap("Position test results");
            var labels = Program.Descendants(Screen.Page).OfType<Label>().Take(2).Select(l => l.Text);
            // Overall, 5 of 6 correct gives 83.
            Assert.Equal(new[] { "All", "Result: 83" }, labels);
            var answers = Screen.Find<ListView>().ItemsSource.Cast<ArticulationTestAnswer>();
            Assert.Equal(new[] { "p1pigTrue", "p2appleFalse", "p3cupTrue", "m4moonTrue", "m5hammerTrue", "m6drumTrue" },
                answers.Select(a => $"{a.ArticulationTest.Sound}{a.Number}{a.ArticulationTest.Text}{a.IsCorrect}"));
            ((IMenuItemController)Screen.Page.ToolbarItems.Single()).Activate();
            Assert.IsType<PdfViewerView>(Screen.Page);
            Assert.Equal(1, PdfReader.Open(Screen.Find<PdfView>().Uri, PdfDocumentOpenMode.ReadOnly).PageCount);
        }

        [Fact]
        public void TestByPositionThroughPopup()
        {
            var app = Program.Start();
            ((MainViewModel)app.MainPage.BindingContext).ArticulationTest.Execute(null);
            Assert.IsType<SelectSoundLocationView>(Screen.Page);

            Screen.Tap("Final");

            Assert.IsType<ArticulationTestView>(Screen.Page);
            // Only the middle word is answered incorrect, so the result below is 2 of 3, or 67.
            Assert.Equal(new[] { "cup", "drum", "bus" }, new[] { 0, 1, 2 }.Select(i =>
            {
                var text = Screen.Find<Label>().Text;
                Answer(i != 1);
                return text;
            }));
            Screen.Tap("Position test results");
            var labels = Program.Descendants(Screen.Page).OfType<Label>().Take(2).Select(l => l.Text);
            Assert.Equal(new[] { "Final", "Result: 67" }, labels);
            Screen.Page.Navigation.PopAsync();
            Screen.Tap("Cancel");
            Assert.IsType<MainView>(Screen.Page);
        }

        /// <summary>
        /// 2 of 3 is 66.67, giving 67. 1 of 8 is 12.5, which rounds up to 13, where Math.Round's
        /// default to-even rounding would give 12. No answers gives 0.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0)]
        [InlineData(2, 3, 67)]
        [InlineData(1, 8, 13)]
        public void PercentCorrectRoundsHalvesUp(int correct, int count, int percent)
        {
            var answers = Enumerable.Range(0, count).Select(i => new ArticulationTestAnswer { IsCorrect = i < correct }).ToList();

            Assert.Equal(percent, ArticulationTestAnswer.PercentCorrect(answers));
        }
    }
}
