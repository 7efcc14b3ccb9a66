/*
 * Binding converter that inverts a boolean for one-way bindings; converting back is not supported.
 */
namespace FestApp.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class BoolNegation : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? validation = value as bool?;
            // A null value or any non-bool input throws ArgumentException rather than yielding
            // false.
            if (validation == null)
            {
                throw new ArgumentException();
            }

            return !validation;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
