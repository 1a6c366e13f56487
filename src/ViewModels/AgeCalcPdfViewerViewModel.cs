namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// The language skills PDF of an age step, shown and saved as any PDF.
    /// </summary>
    public class AgeCalcPdfViewerViewModel : PdfViewerViewModel
    {
    }
}
