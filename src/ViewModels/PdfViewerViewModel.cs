/*
 * Holds the path of a PDF for the view to show and saves a copy of it. InitializeAsync takes
 * PdfFile from the parameters. SavePdfAsync copies that file, under the same file name, into the
 * documents folder and then confirms with an alert.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Resources;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    public class PdfViewerViewModel : ViewModelBase
    {
        public PdfViewerViewModel()
        {
            SavePdfCommand = new Command(async () => await SavePdfAsync());
        }

        /// <summary>
        /// The PDF's full path.
        /// </summary>
        public string PdfFile { get; private set; }

        public ICommand SavePdfCommand { get; }

        public override Task InitializeAsync(NavigationParameters parameters)
        {
            PdfFile = GetParameter<string>(parameters, nameof(PdfFile));
            return base.InitializeAsync(parameters);
        }

        /// <summary>
        /// Copies the PDF into the user's documents folder.
        /// </summary>
        async Task SavePdfAsync()
        {
            // SpecialFolderOption.Create makes the folder if it doesn't exist yet.
            var documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments, Environment.SpecialFolderOption.Create);
            // Overwrite is true, so saving the same PDF twice replaces the earlier copy instead of
            // throwing.
            File.Copy(PdfFile, Path.Combine(documents, Path.GetFileName(PdfFile)), true);
            await Application.Current.MainPage.DisplayAlert(AppResources.Save, AppResources.WorksheetSaved, AppResources.OK);
        }
    }
}
