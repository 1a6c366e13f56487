using Xamarin.Forms;

namespace SpeechPathology.Controls
{
    /// <summary>
    /// Shows the PDF file at Uri; each platform's renderer draws it.
    /// </summary>
    public class PdfView : View
    {
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(PdfView));

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }
    }
}
