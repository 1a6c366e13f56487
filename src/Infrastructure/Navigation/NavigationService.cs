/*
 * Builds a page for a view model by naming convention and pushes it either onto the detail
 * navigation stack of the app's FlyoutPage or onto the popup stack. CreatePageAsync finds the view
 * type, creates the view and the view model, and awaits the view model's InitializeAsync with the
 * parameters before binding it, so a page appears with its data already set.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using SpeechPathology.ViewModels;
using Xamarin.Forms;

namespace SpeechPathology.Infrastructure.Navigation
{
    /// <summary>
    /// Opens the view of a view model: ViewModels.XViewModel shows as Views.XView.
    /// </summary>
    public class NavigationService
    {
        /// <summary>
        /// MasterDetailView, a FlyoutPage.
        /// </summary>
        static FlyoutPage MasterDetail => (FlyoutPage)Application.Current.MainPage;

        public async Task NavigateToAsync<TViewModel>(NavigationParameters parameters = null)
            where TViewModel : ViewModelBase, new()
        {
            var page = await CreatePageAsync<TViewModel>(parameters);
            await MasterDetail.Detail.Navigation.PushAsync(page);
            // Closes the flyout menu after the push, so a page opened from the menu shows at once.
            MasterDetail.IsPresented = false;
        }

        public Task NavigateBackAsync()
        {
            return MasterDetail.Detail.Navigation.PopAsync();
        }

        public async Task OpenPopupAsync<TViewModel>(NavigationParameters parameters = null)
            where TViewModel : ViewModelBase, new()
        {
            // The view found for the view model must derive from PopupPage, or the cast throws.
            await PopupNavigation.Instance.PushAsync((PopupPage)await CreatePageAsync<TViewModel>(parameters));
        }

        public Task ClosePopupAsync()
        {
            return PopupNavigation.Instance.PopAsync();
        }

        static async Task<Page> CreatePageAsync<TViewModel>(NavigationParameters parameters)
            where TViewModel : ViewModelBase, new()
        {
            // Replaces every "ViewModel" in the full name:
            // SpeechPathology.ViewModels.FlashcardsTestViewModel gives
            // SpeechPathology.Views.FlashcardsTestView; GetType returns null when no such type
            // exists, and CreateInstance then throws.
            var viewType = typeof(TViewModel).Assembly.GetType(typeof(TViewModel).FullName.Replace("ViewModel", "View"));
            var page = (Page)Activator.CreateInstance(viewType);
            var viewModel = new TViewModel();
            // A null parameters becomes an empty set, so InitializeAsync always gets a set to
            // read.
            await viewModel.InitializeAsync(parameters ?? new NavigationParameters());
            page.BindingContext = viewModel;
            return page;
        }
    }
}
