// Stand-in for FFImageLoading.Forms, which no registry serves: the cached image view the XAML names,
// shown through Xamarin.Forms' own Image, with only the members the app sets.
using Xamarin.Forms;

namespace FFImageLoading.Forms
{
    public class CachedImage : Image
    {
        public bool DownsampleToViewSize { get; set; }
    }
}
