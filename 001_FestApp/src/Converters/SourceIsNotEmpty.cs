/*
 * Reports whether a bound collection holds at least one item, the opposite of the empty check for
 * the same input.
 */
namespace FestApp.Converters
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Xamarin.Forms;

    public class SourceIsNotEmpty : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var items = value as IEnumerable<object>;
            if (value is IEnumerable<object> == false)
            {
                throw new ArgumentException();
            }

            // Count() walks the whole sequence unless it has a known count; null or
            // non-IEnumerable<object> input already threw above.
            return items.Count() > 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
