/*
 * Lists the database's worksheets sorted by sound. Tapping one opens the PDF viewer, handing on
 * the full path of the worksheet's file in the Assets folder under the key PdfFile.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SpeechPathology.Infrastructure.Navigation;
using SpeechPathology.Models;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    public class WorksheetsViewModel : ViewModelBase
    {
        /// <summary>
        /// This is read once, when the view model is built, so App.Database must already be open.
        /// </summary>
        public List<Worksheet> Worksheets { get; } = App.Database.GetContent<Worksheet>().OrderBy(w => w.Sound).ToList();

        public ICommand ItemTappedCommand { get; } = new Command<Worksheet>(async worksheet =>
            await NavigationService.NavigateToAsync<PdfViewerViewModel>(new NavigationParameters { { nameof(PdfViewerViewModel.PdfFile), AssetPath(worksheet.File) } }));
    }
}
