/*
 * Values pass through unchanged on display, and on write-back empty text becomes a null int?, so a
 * cleared field stores no value instead of an empty string.
 */
using System;
using System.Windows.Data;

namespace RadControlsSilverlightApp12
{
    public class Converter : IValueConverter
    {
        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value.ToString()))
            {
                return (int?)null;
            }

           return value;
        }
    }
}
