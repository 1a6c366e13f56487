// Stand-in for FFImageLoading.Svg.Forms, which no registry serves: the SVG image view the XAML names.
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
