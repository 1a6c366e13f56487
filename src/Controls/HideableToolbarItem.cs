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
                propertyChanged: OnIsVisibleChanged);

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (HideableToolbarItem)bindable;
            if (!(item.Parent is Page page))
            {
                return;
            }
            if (!(bool)newValue)
            {
                page.ToolbarItems.Remove(item);
            }
            else if (!page.ToolbarItems.Contains(item))
            {
                page.ToolbarItems.Add(item);
            }
        }
    }
}
