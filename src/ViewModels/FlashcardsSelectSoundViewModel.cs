/*
 * Picks the sounds for a flashcard session in two steps on two pages. The first page, which has no
 * Sound parameter, lists every sound, and tapping one opens this view model again with that sound.
 * On the second page the list leaves that sound out, and a tap chooses a sound to exclude, while
 * Skip goes on without one. Both paths open FlashcardsTestViewModel with the chosen sound.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using SpeechPathology.Resources;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// Picks the flashcards' sound, then, opened again with that Sound, a sound whose cards are left out.
    /// </summary>
    public class FlashcardsSelectSoundViewModel : ViewModelBase
    {
        /// <summary>
        /// Null on the first page; on the second it is the chosen sound, which switches the label,
        /// shows Skip and filters the list.
        /// </summary>
        string _sound;

        public FlashcardsSelectSoundViewModel()
        {
            ItemTappedCommand = new Command<string>(async sound => await SelectSoundAsync(sound));
            SkipClickedCommand = new Command(async () => await NavigationService.NavigateToAsync<FlashcardsTestViewModel>(
                new NavigationParameters { { nameof(Flashcard.Sound), _sound } }));
        }

        public string LabelText => _sound == null ? AppResources.Selectsound : AppResources.Selectexcludedsound;

        public List<string> Sounds { get; private set; }

        public bool SkipIsVisible => _sound != null;

        public ICommand ItemTappedCommand { get; }

        public ICommand SkipClickedCommand { get; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            _sound = GetParameter<string>(parameters, nameof(Flashcard.Sound));
            // Distinct, sorted sound names in the content language, without the chosen sound:
            // cards of s, r and s on the second page for s give only r.
            Sounds = App.Database.GetContent<Flashcard>().Select(f => f.Sound).Distinct().Where(s => s != _sound).OrderBy(s => s).ToList();
            return base.InitializeAsync(parameters);
        }

        async Task SelectSoundAsync(string sound)
        {
            if (_sound == null)
            {
                // Pushes a second page of this view model instead of changing this one, so going
                // back returns to the first choice.
                await NavigationService.NavigateToAsync<FlashcardsSelectSoundViewModel>(new NavigationParameters { { nameof(Flashcard.Sound), sound } });
                return;
            }
            await NavigationService.NavigateToAsync<FlashcardsTestViewModel>(new NavigationParameters
            {
                { nameof(Flashcard.Sound), _sound },
                { FlashcardsTestViewModel.ExcludedSound, sound }
            });
        }
    }
}
