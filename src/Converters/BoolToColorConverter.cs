using System;
using System.Globalization;
using Xamarin.Forms;

namespace SpeechPathology.Converters
{
    /// <summary>
    /// True gives the green of the Correct button, false the red of the Incorrect button.
    /// </summary>
    public class BoolToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Color.FromHex((bool)value ? "#358841" : "#F54646");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
