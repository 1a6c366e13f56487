/*
 * Code-behind for a page whose layout comes from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PositionTestResultsView : ContentPage
	{
		public PositionTestResultsView()
		{
			// Builds the controls declared in XAML, so it must run before they're used.
			InitializeComponent();
		}
	}
}
