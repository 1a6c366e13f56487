/*
 * Loads the flashcards of one sound and plays the sound file of the card at CurrentIndex.
 * InitializeAsync filters by the Sound parameter. If an ExcludedSound is given, it also drops the
 * cards whose text contains that sound. CurrentIndex marks the card shown, and PlaySoundAsync
 * reads it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Infrastructure.Sound;
using SpeechPathology.Models;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// The cards of a Sound, less those whose word holds the ExcludedSound.
    /// </summary>
    public class FlashcardsTestViewModel : ViewModelBase
    {
        public const string ExcludedSound = nameof(ExcludedSound);

        readonly SoundService _soundService = new SoundService();
        int _currentIndex;

        public FlashcardsTestViewModel()
        {
            PlaySoundCommand = new Command(async () => await PlaySoundAsync());
        }

        public List<Flashcard> Flashcards { get; private set; }

        public int CurrentIndex
        {
            get => _currentIndex;
            set => SetProperty(ref _currentIndex, value);
        }

        public ICommand PlaySoundCommand { get; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            var sound = GetParameter<string>(parameters, nameof(Flashcard.Sound));
            var excludedSound = GetParameter<string>(parameters, ExcludedSound);
            Flashcards = App.Database.GetContent<Flashcard>()
                .Where(f => f.Sound == sound && (excludedSound == null || !f.Text.Contains(excludedSound)))
                .ToList();
            return base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Plays the shown card's sound file; a card without one plays nothing.
        /// </summary>
        async Task PlaySoundAsync()
        {
            // Throws when Flashcards is empty or CurrentIndex is outside it.
            var soundFile = Flashcards[CurrentIndex].SoundFile;
            if (!string.IsNullOrEmpty(soundFile))
            {
                await _soundService.PlaySoundAsync(AssetPath(soundFile));
            }
        }
    }
}
