// Stand-in for DLToolkit.Forms.Controls.FlowListView, which no registry serves: a ListView whose items
// sit in columns. Only the members the app sets; a tap on an item runs FlowItemTappedCommand with it.
using System.Collections;
using System.Windows.Input;
using Xamarin.Forms;

namespace DLToolkit.Forms.Controls
{
    public class FlowListView : ListView
    {
        public static readonly BindableProperty FlowItemsSourceProperty =
            BindableProperty.Create(nameof(FlowItemsSource), typeof(IList), typeof(FlowListView));

        public static readonly BindableProperty FlowItemTappedCommandProperty =
            BindableProperty.Create(nameof(FlowItemTappedCommand), typeof(ICommand), typeof(FlowListView));

        public IList FlowItemsSource
        {
            get => (IList)GetValue(FlowItemsSourceProperty);
            set => SetValue(FlowItemsSourceProperty, value);
        }

        public ICommand FlowItemTappedCommand
        {
            get => (ICommand)GetValue(FlowItemTappedCommandProperty);
            set => SetValue(FlowItemTappedCommandProperty, value);
        }

        public int FlowColumnCount { get; set; }

        public double FlowColumnMinWidth { get; set; }

        public DataTemplate FlowColumnTemplate { get; set; }

        public void TapItem(object item)
        {
            if (FlowItemTappedCommand?.CanExecute(item) == true)
            {
                FlowItemTappedCommand.Execute(item);
            }
        }
    }
}
