using System;
using System.Globalization;
using Xamarin.Forms;

namespace SpeechPathology.Converters
{
    /// <summary>
    /// A colour picked at random for a tile, dark enough for its white text.
    /// </summary>
    public class RandomColorConverter : IValueConverter
    {
        readonly Random _random = new Random();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Color.FromHsla(_random.NextDouble(), 0.6, 0.45);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
