/*
 * This popup asks where in the word the tested sound sits. A choice pushes the articulation test
 * with that position as its parameter, then closes the popup.
 */
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    public class SelectSoundLocationViewModel : ViewModelBase
    {
        public SelectSoundLocationViewModel()
        {
            SelectLocationCommand = new Command<string>(async position => await SelectLocationAsync(position));
        }

        public ICommand SelectLocationCommand { get; }

        /// <summary>
        /// Opens the test of the chosen position (INITIAL, MEDIAL, FINAL or BLENDED) and closes the popup.
        /// </summary>
        async Task SelectLocationAsync(string position)
        {
            IsBusy = true;
            // The parameter key is the text "SoundPosition", taken from the model's property name.
            await NavigationService.NavigateToAsync<ArticulationTestViewModel>(new NavigationParameters { { nameof(ArticulationTest.SoundPosition), position } });
            // The popup closes only after the test page has been pushed.
            await NavigationService.ClosePopupAsync();
            IsBusy = false;
        }
    }
}
