/*
 * Two UI tests start the app with Program.Start, drive it through Screen helpers, and check the
 * page shown and the lines Program.Printed recorded. One opens a worksheet from the list, checks
 * its PDF exists, saves it and compares the saved copy byte for byte. The other taps the logo's
 * gesture, checks the web viewer, and activates its toolbar item.
 */
using System;
using System.IO;
using System.Linq;
using DLToolkit.Forms.Controls;
using Host;
using SpeechPathology.Controls;
using SpeechPathology.Models;
using SpeechPathology.Views;
using Xamarin.Forms;
using Xunit;

namespace SpeechPathology.Tests
{
    public class WorksheetTests
    {
        [Fact]
        public void WorksheetOpensInViewerAndSaves()
        {
            Program.Start();
            Screen.Tap("Worksheets");
            var list = Screen.Find<FlowListView>();
            var worksheets = list.FlowItemsSource.Cast<Worksheet>().ToList();
            // The expected order b, k, s fixes index 1 as the "k" sheet.
            Assert.Equal(new[] { "b", "k", "s" }, worksheets.Select(w => w.Sound));

            // Tapping the "k" sheet ties this step to the worksheet_k.pdf name checked below.
            list.TapItem(worksheets[1]);

            Assert.IsType<PdfViewerView>(Screen.Page);
            var pdfFile = Screen.Find<PdfView>().Uri;
            Assert.Equal("worksheet_k.pdf", Path.GetFileName(pdfFile));
            Assert.True(File.Exists(pdfFile));
            Screen.TapToolbarItem("Save");
            var documents = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            // Comparing bytes proves the copy under MyDocuments matches the viewed PDF in content,
            // not merely that a file exists.
            Assert.Equal(File.ReadAllBytes(pdfFile), File.ReadAllBytes(Path.Combine(documents, "worksheet_k.pdf")));
            Assert.Contains("Alert: Save | Worksheet saved as PDF. Image can be found in photo gallery. | [OK]", Program.Printed);
        }

        [Fact]
        public void LogoOpensWebViewerAndBrowser()
        {
            Program.Start();
            // The logo is picked as a view carrying a gesture recognizer, so adding another
            // tappable view could change the match.
            var logo = Screen.Find<View>(v => v.GestureRecognizers.Count > 0);
            ((TapGestureRecognizer)logo.GestureRecognizers[0]).Command.Execute(null);

            var viewer = Assert.IsType<WebViewerView>(Screen.Page);
            Assert.Equal("Erasmus+", viewer.Title);
            Assert.Equal("https://erasmus-plus.ec.europa.eu/", ((UrlWebViewSource)Screen.Find<WebView>().Source).Url);
            ((IMenuItemController)viewer.ToolbarItems.Single()).Activate();
            Assert.Equal("Open in browser: https://erasmus-plus.ec.europa.eu/", Program.Printed.Last());
        }
    }
}
