/*
 * Gives a span a line height only when its bound text has visible content, so empty text takes no
 * space.
 */
namespace FestApp.Converters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Xamarin.Forms;

    public class TextToSpanLineheight : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var str = value as string;
            // A null string also fails this test and throws, unlike an empty one.
            if (value is string == false)
            {
                throw new ArgumentException();
            }

            if (string.IsNullOrWhiteSpace(str))
            {
                return 0;
            }

            // Text "abc" with a boxed double 1.5 yields 1.5; without a double parameter, the
            // span's default.
            double? size = parameter as double?;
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
