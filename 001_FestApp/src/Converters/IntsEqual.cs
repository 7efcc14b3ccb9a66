/*
 * Tests whether a bound integer equals the integer given as the converter parameter.
 */
namespace FestApp.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class IntsEqual : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int? validation = value as int?;
            if (validation == null)
            {
                throw new ArgumentException();
            }

            // The parameter must be a boxed int; a string such as "3" fails the cast and throws.
            int? par = parameter as int?;
            if (par == null)
            {
                throw new ArgumentException();
            }

            // Value 3 with parameter 3 yields true; with parameter 4, false.
            return validation.Equals(par);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
