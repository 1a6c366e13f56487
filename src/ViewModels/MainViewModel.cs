/*
 * Each command sends the user to one part of the app through the NavigationService that all view
 * models share as a static property. The articulation test opens as a popup, while the other
 * commands push a page.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// Shared by MainView's tiles and MasterView's menu.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// The commands take no parameter and use no instance state, so a tile and a menu entry
        /// bound to the same command act alike.
        /// </summary>
        public ICommand AgeCalculator { get; } = new Command(async () => await NavigationService.NavigateToAsync<AgeCalculatorViewModel>());

        /// <summary>
        /// The articulation tile's command; MainView removes the tile.
        /// </summary>
        public ICommand ArticulationTest { get; } = new Command(async () => await NavigationService.OpenPopupAsync<SelectSoundLocationViewModel>());

        public ICommand Flashcards { get; } = new Command(async () => await NavigationService.NavigateToAsync<FlashcardsSelectSoundViewModel>());

        public ICommand Worksheets { get; } = new Command(async () => await NavigationService.NavigateToAsync<WorksheetsViewModel>());

        public ICommand ImageTappedCommand { get; } = new Command(async () => await NavigationService.NavigateToAsync<WebViewerViewModel>());
    }
}
