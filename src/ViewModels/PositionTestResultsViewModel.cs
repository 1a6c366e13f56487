/*
 * Shows the results of an articulation test and exports them as a one-page PDF. InitializeAsync
 * turns the position parameter into its display name and takes the list of answers; Score is
 * computed from that list each time it is read. The export writes a heading, the position, the
 * score and one line per answer, then saves the file to the temp folder and opens it in
 * PdfViewerViewModel, from where it can be saved.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using SpeechPathology.Resources;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    public class PositionTestResultsViewModel : ViewModelBase
    {
        public PositionTestResultsViewModel()
        {
            PDFExport = new Command(async () => await ExportPdfAsync());
        }

        /// <summary>
        /// The tested position's name, or All for a test by age.
        /// </summary>
        public string SoundPosition { get; private set; }

        /// <summary>
        /// The share of correct answers as a percentage.
        /// </summary>
        public int Score => ArticulationTestAnswer.PercentCorrect(ArticulationTestAnswers);

        public List<ArticulationTestAnswer> ArticulationTestAnswers { get; private set; }

        public ICommand PDFExport { get; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            // Null for a test by age.
            var position = GetParameter<string>(parameters, nameof(ArticulationTest.SoundPosition));
            // INITIAL, MEDIAL, FINAL and BLENDED are named by the resources Initial, Medial, Final and Blended.
            SoundPosition = position == null
                ? AppResources.All
                : AppResources.ResourceManager.GetString(position.Substring(0, 1) + position.Substring(1).ToLowerInvariant(), AppResources.Culture);
            ArticulationTestAnswers = GetParameter<List<ArticulationTestAnswer>>(parameters, nameof(ArticulationTestAnswers));
            return base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Writes the results as a PDF report and opens it in the PDF viewer.
        /// </summary>
        async Task ExportPdfAsync()
        {
            // The empty string leaves a blank line between the header and the answers.
            var lines = new List<string> { AppResources.PositionTestResults, SoundPosition, string.Format(AppResources.ScoreFmt, Score), "" };
            foreach (var answer in ArticulationTestAnswers)
            {
                var result = answer.IsCorrect ? AppResources.CorrectAbbreviation : AppResources.NotCorrectAbbreviation;
                lines.Add($"{answer.ArticulationTest.Sound}, {AppResources.Test} {answer.Number}: {answer.ArticulationTest.Text} - {result}");
            }
            var document = new PdfDocument();
            using (var graphics = XGraphics.FromPdfPage(document.AddPage()))
            {
                var font = new XFont("DejaVu Sans", 12);
                for (var i = 0; i < lines.Count; i++)
                {
                    // Lines are spaced 20 points apart from y 50, at x 40, all on the single page;
                    // the tenth line sits at y 230.
                    graphics.DrawString(lines[i], font, XBrushes.Black, 40, 50 + 20 * i);
                }
            }
            // A fixed name, so every export writes to the same temp path, and the viewer saves it
            // as PositionTestResults.pdf.
            var pdfFile = Path.Combine(Path.GetTempPath(), "PositionTestResults.pdf");
            document.Save(pdfFile);
            await NavigationService.NavigateToAsync<PdfViewerViewModel>(new NavigationParameters { { nameof(PdfViewerViewModel.PdfFile), pdfFile } });
        }
    }
}
