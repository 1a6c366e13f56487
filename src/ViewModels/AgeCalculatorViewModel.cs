/*
 * Computes a child's age from the date of birth to the date of test and opens the speech sounds
 * for that age. Changing either date raises a change for CurrentAgeString, which splits the whole
 * months of AgeInMonths into years and months and counts the days left over. The command picks the
 * latest age step the age has reached.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using SpeechPathology.Resources;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    public class AgeCalculatorViewModel : ViewModelBase
    {
        /// <summary>
        /// Both dates start at today, which gives an age of 0 years 0 months 0 days.
        /// </summary>
        DateTime _startDate = DateTime.Today;
        DateTime _endDate = DateTime.Today;

        public AgeCalculatorViewModel()
        {
            SpeechSoundsCommand = new Command(async () => await OpenSpeechSoundsAsync());
        }

        /// <summary>
        /// The date of birth.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (SetProperty(ref _startDate, value))
                {
                    // CurrentAgeString has no field of its own, so the view learns of its change
                    // only through this call.
                    OnPropertyChanged(nameof(CurrentAgeString));
                }
            }
        }

        /// <summary>
        /// The date of test.
        /// </summary>
        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                if (SetProperty(ref _endDate, value))
                {
                    OnPropertyChanged(nameof(CurrentAgeString));
                }
            }
        }

        public string CurrentAgeString
        {
            get
            {
                var months = AgeInMonths;
                // Days left after adding the whole months to the birth date: born 20 Jan and
                // tested 10 Mar gives 1 month, which reaches 20 Feb, and then 18 days in a
                // non-leap year.
                var days = (EndDate - StartDate.AddMonths(months)).Days;
                // The singular word is used only for exactly 1; 0 takes the plural.
                return $"{months / 12} {(months / 12 == 1 ? AppResources.YearSingular : AppResources.YearPlural)} "
                    + $"{months % 12} {(months % 12 == 1 ? AppResources.MonthSingular : AppResources.MonthPlural)} "
                    + $"{days} {(days == 1 ? AppResources.DaySingular : AppResources.DayPlural)}";
            }
        }

        public ICommand SpeechSoundsCommand { get; }

        /// <summary>
        /// Whole months from the date of birth to the date of test.
        /// </summary>
        int AgeInMonths
        {
            get
            {
                var months = (EndDate.Year - StartDate.Year) * 12 + EndDate.Month - StartDate.Month;
                // Steps back one when the last calendar month is not complete: for 20 Jan to 10
                // Mar, months is 2, but 20 Mar is after 10 Mar, so the result is 1.
                return StartDate.AddMonths(months) > EndDate ? months - 1 : months;
            }
        }

        /// <summary>
        /// Opens the last age step, in order of years then months, that the age has reached.
        /// </summary>
        async Task OpenSpeechSoundsAsync()
        {
            var ageInMonths = AgeInMonths;
            // Sorts the steps by age and keeps the last one at or below the age; with steps at
            // 2y0m and 2y6m, an age of 29 months picks 2y0m.
            var step = App.Database.GetContent<AgeCalculation>()
                .OrderBy(a => a.AgeInYears).ThenBy(a => a.Months)
                .LastOrDefault(a => a.AgeInYears * 12 + a.Months <= ageInMonths);
            // No step applies when the age is below the earliest step or the content language has
            // no steps, and the alert shows instead.
            if (step == null)
            {
                await Application.Current.MainPage.DisplayAlert(AppResources.AgeNotSetTitle, AppResources.AgeNotSetMsg, AppResources.OK);
                return;
            }
            await NavigationService.NavigateToAsync<AgeCalcSpeechSoundsViewModel>(new NavigationParameters
            {
                { nameof(AgeCalculation), step },
                { ArticulationTestViewModel.AgeInMonths, ageInMonths }
            });
        }
    }
}
