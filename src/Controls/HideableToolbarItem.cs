using Xamarin.Forms;

namespace SpeechPathology.Controls
{
    /// <summary>
    /// A toolbar item that IsVisible takes off its page's toolbar and puts back.
    /// </summary>
    public class HideableToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(HideableToolbarItem), true,
                propertyChanged: (bindable, oldValue, newValue) => ((HideableToolbarItem)bindable).UpdateToolbar());

        Page _shownPage;

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent is Page page)
            {
                // The page hands its binding context to its toolbar items while it goes through them, so the
                // toolbar changes only once the page shows.
                page.Appearing += (sender, e) =>
                {
                    _shownPage = page;
                    UpdateToolbar();
                };
                page.Disappearing += (sender, e) => _shownPage = null;
            }
        }

        void UpdateToolbar()
        {
            if (_shownPage == null)
            {
                return;
            }
            if (!IsVisible)
            {
                _shownPage.ToolbarItems.Remove(this);
            }
            else if (!_shownPage.ToolbarItems.Contains(this))
            {
                _shownPage.ToolbarItems.Add(this);
            }
        }
    }
}
