/*
 * Plays a named sound by forwarding each request to the platform ISoundService implementation that
 * Xamarin.Forms DependencyService returns at construction.
 */
using SpeechPathology.Infrastructure;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SpeechPathology.Infrastructure.Sound
{
    public class SoundService : ISoundService
    {
        private readonly ISoundService _soundProvider;

        public SoundService()
        {
            // Resolved once; every later call reuses it.
            _soundProvider = DependencyService.Get<ISoundService>();
        }

        public Task PlaySoundAsync(string filename)
        {
            return _soundProvider.PlaySoundAsync(filename);
        }
    }
}
