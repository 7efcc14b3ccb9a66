/*
 * Reports whether a bound collection has no items, for showing placeholder content when a list is
 * empty.
 */
namespace FestApp.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Xamarin.Forms;

    public class SourceIsEmpty : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = value as IEnumerable<object>;
            // Null throws, and so does a sequence of value types such as List<int>, which
            // covariance does not make an IEnumerable<object>.
            if (value is IEnumerable<object> == false)
            {
                throw new ArgumentException();
            }

            return items.Count() == 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
