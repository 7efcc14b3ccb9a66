/*
 * Converts a boolean into a span line height, collapsing the span's line when the flag is false.
 */
namespace FestApp.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class BoolToSpanLineheight : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var boolean = value as bool?;
            if (boolean == null)
            {
                throw new ArgumentException();
            }

            if (!boolean.Value)
            {
                // Returned as a boxed int zero, not a double.
                return 0;
            }

            // Only a boxed double parameter sets the height; any other parameter, including a
            // string, falls back to the span's default.
            var size = parameter as double?;
            if (size == null)
            {
                return Span.LineHeightProperty.DefaultValue;
            }

            return size.Value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
