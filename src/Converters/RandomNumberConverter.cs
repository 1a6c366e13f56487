using System;
using System.Globalization;
using Xamarin.Forms;

namespace SpeechPathology.Converters
{
    /// <summary>
    /// A whole number at random between the two numbers of the int[] parameter, both included.
    /// </summary>
    public class RandomNumberConverter : IValueConverter
    {
        readonly Random _random = new Random();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var range = (int[])parameter;
            return _random.Next(range[0], range[1] + 1);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
