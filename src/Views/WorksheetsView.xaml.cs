namespace SpeechPathology.Views
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    /// <summary>
    /// The worksheets view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WorksheetsView
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WorksheetsView"/> class.
        /// </summary>
        public WorksheetsView()
        {
            // Builds the XAML grid; accent and both converters must resolve from application
            // resources, or this throws.
            this.InitializeComponent();
        }

        #endregion
    }
}
