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

        public AgeCalcSpeechSoundsViewModel()
        {
            LanguageSkillsCommand = new Command(async () => await NavigationService.NavigateToAsync<AgeCalcPdfViewerViewModel>(
                new NavigationParameters { { nameof(PdfViewerViewModel.PdfFile), AssetPath(_ageCalculation.LanguageSkillsFile) } }));
        }

        public string SpeechSoundsFile => _ageCalculation.SpeechSoundsFile;

        public ICommand LanguageSkillsCommand { get; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            _ageCalculation = GetParameter<AgeCalculation>(parameters, nameof(AgeCalculation));
            return base.InitializeAsync(parameters);
        }
    }
}
