/*
 * Drives the age calculator through the host. The birth and test dates go into the page's two date
 * pickers, and the test checks the age text. The age then leads to a speech sounds image and a
 * language skills PDF whose names carry an age. Other tests check that a zero age raises an alert,
 * and how the view model counts months across month ends and a leap day.
 */
using System;
using System.IO;
using System.Linq;
using Host;
using SpeechPathology.Controls;
using SpeechPathology.ViewModels;
using SpeechPathology.Views;
using Xamarin.Forms;
using Xunit;

namespace SpeechPathology.Tests
{
    public class AgeCalculatorTests
    {
        static void EnterDates(DateTime birth, DateTime test)
        {
            // The first picker in page order is taken as the birth date and the second as the test
            // date.
            var pickers = Program.Descendants(Screen.Page).OfType<DatePicker>().ToList();
            pickers[0].Date = birth;
            pickers[1].Date = test;
        }

        [Fact]
        public void AgeLeadsToItsStepsSpeechSoundsAndLanguageSkills()
        {
            Program.Start();
            Screen.Tap("Age calculator");
            EnterDates(new DateTime(2020, 1, 10), new DateTime(2022, 8, 20));

            // From 10 Jan 2020, two whole years reach 10 Jan 2022 and seven months reach 10 Aug,
            // leaving ten days.
            Assert.Equal("2 years 7 months 10 days", Screen.Find<Label>(l => l.Text?.Contains("years") == true).Text);
            Screen.Tap("Continue");
            Assert.IsType<AgeCalcSpeechSoundsView>(Screen.Page);
            Assert.Equal("speech_sounds_2_6.png", ((FileImageSource)Screen.Find<Image>().Source).File);
            Screen.Tap("language skills");
            Assert.IsType<AgeCalcPdfViewerView>(Screen.Page);
            Assert.Equal("language_skills_2_6.pdf", Path.GetFileName(Screen.Find<PdfView>().Uri));

            Screen.Page.Navigation.PopToRootAsync();
            Screen.Tap("Age calculator");
            // Four years one month gives the _4_0 image, where 2 years 7 months gave _2_6.
            EnterDates(new DateTime(2018, 5, 1), new DateTime(2022, 6, 1));
            Screen.Tap("Continue");
            Assert.Equal("speech_sounds_4_0.png", ((FileImageSource)Screen.Find<Image>().Source).File);
        }

        [Fact]
        public void SameDayAgeShowsAlertAndStays()
        {
            Program.Start();
            Screen.Tap("Age calculator");

            // No dates are entered, so the age is zero. Continue then posts an alert, which the
            // host prints and answers, and the page stays.
            Screen.Tap("Continue");

            Assert.IsType<AgeCalculatorView>(Screen.Page);
            Assert.StartsWith("Alert: No age for diagnose | To be able to diagnose", Program.Printed.Last());
        }

        /// <summary>
        /// A month from the 31st ends on the last day of a shorter month. A year from 29 Feb ends
        /// on 28 Feb.
        /// </summary>
        [Theory]
        [InlineData("2021-01-31", "2021-02-28", "0 years 1 month 0 days")]
        [InlineData("2021-01-31", "2021-03-01", "0 years 1 month 1 day")]
        [InlineData("2020-02-29", "2021-02-28", "1 year 0 months 0 days")]
        [InlineData("2020-02-29", "2021-02-27", "0 years 11 months 29 days")]
        public void AgeAtMonthEndsAndLeapDay(string birth, string test, string age)
        {
            var viewModel = new AgeCalculatorViewModel { StartDate = DateTime.Parse(birth), EndDate = DateTime.Parse(test) };

            Assert.Equal(age, viewModel.CurrentAgeString);
        }
    }
}
