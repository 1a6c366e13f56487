using System.Threading.Tasks;

namespace SpeechPathology.Infrastructure.Sound
{
    /// <summary>
    /// The platform registers its player under this interface in DependencyService.
    /// </summary>
    public interface ISoundService
    {
        Task PlaySoundAsync(string filename);
    }
}
