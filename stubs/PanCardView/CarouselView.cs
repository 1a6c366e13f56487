// Stand-in for PanCardView, which no registry serves: a carousel that shows the card at SelectedIndex,
// made from ItemTemplate. Only the members the app sets; no swiping, as nothing renders here.
using System.Collections;
using Xamarin.Forms;

namespace PanCardView
{
    public class CarouselView : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CarouselView),
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselView)bindable).ShowSelectedCard());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(CarouselView), 0, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((CarouselView)bindable).ShowSelectedCard());

        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public DataTemplate ItemTemplate { get; set; }

        /// <summary>
        /// This stub stores the value and ignores it. In PanCardView it lets the carousel wrap from
        /// the last card to the first.
        /// </summary>
        public bool IsCyclical { get; set; }

        public bool IsAutoNavigatingAimationEnabled { get; set; }

        void ShowSelectedCard()
        {
            if (ItemTemplate == null || ItemsSource == null || SelectedIndex < 0 || SelectedIndex >= ItemsSource.Count)
            {
                Content = null;
                return;
            }
            var card = (View)ItemTemplate.CreateContent();
            card.BindingContext = ItemsSource[SelectedIndex];
            Content = card;
        }
    }
}
