/*
 * Starts the app: it loads the XAML, opens the shared Database that the view models reach through
 * App.Database, and shows the master/detail page with the main view model.
 */
using SpeechPathology.Data;
using SpeechPathology.ViewModels;
using SpeechPathology.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public static Database Database { get; private set; }

        public App()
        {
            InitializeComponent();
            // Database's constructor creates and seeds the file on first run.
            Database = new Database();

            // MainView and MasterView inherit this view model from the master/detail page.
            MainPage = new MasterDetailView { BindingContext = new MainViewModel() };
        }
    }
}
