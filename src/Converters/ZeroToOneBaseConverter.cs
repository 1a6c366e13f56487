/*
 * Shows a zero-based int as one-based by adding 1 and subtracts 1 on the way back, so index 0
 * displays as 1.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace SpeechPathology.Converters
{
    public class ZeroToOneBaseConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)value + 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (int)value - 1;
        }
    }
}
