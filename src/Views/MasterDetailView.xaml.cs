/*
 * Code-behind for a master-detail page whose layout comes from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
 

namespace SpeechPathology.Views
{    

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterDetailView : MasterDetailPage
    {	
        public MasterDetailView()
        {
            // Builds the page from its XAML, so named elements are usable only after this call.
            InitializeComponent();
        }
	}
}
