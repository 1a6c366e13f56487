/*
 * Shows the speech sounds of the age step chosen by the age calculator and opens either the step's
 * language skills PDF or an articulation test for the same age. InitializeAsync stores the
 * AgeCalculation and the age in months from the parameters; SpeechSoundsFile and both commands
 * read these fields, so they work only after initialization.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// The speech sounds of the child's age step, and the ways on to its language skills and test.
    /// </summary>
    public class AgeCalcSpeechSoundsViewModel : ViewModelBase
    {
        AgeCalculation _ageCalculation;
        int _ageInMonths;

        public AgeCalcSpeechSoundsViewModel()
        {
            LanguageSkillsCommand = new Command(async () => await NavigationService.NavigateToAsync<AgeCalcPdfViewerViewModel>(
                new NavigationParameters { { nameof(PdfViewerViewModel.PdfFile), AssetPath(_ageCalculation.LanguageSkillsFile) } }));
            // Passes the age in months, so the test takes every item whose age is at or below this
            // age.
            AgeSpecificTestCommand = new Command(async () => await NavigationService.NavigateToAsync<ArticulationTestViewModel>(
                new NavigationParameters { { ArticulationTestViewModel.AgeInMonths, _ageInMonths } }));
        }

        /// <summary>
        /// Before InitializeAsync, _ageCalculation is null and this getter throws.
        /// </summary>
        public string SpeechSoundsFile => _ageCalculation.SpeechSoundsFile;

        public ICommand LanguageSkillsCommand { get; }

        public ICommand AgeSpecificTestCommand { get; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            _ageCalculation = GetParameter<AgeCalculation>(parameters, nameof(AgeCalculation));
            _ageInMonths = GetParameter<int>(parameters, ArticulationTestViewModel.AgeInMonths);
            return base.InitializeAsync(parameters);
        }
    }
}
