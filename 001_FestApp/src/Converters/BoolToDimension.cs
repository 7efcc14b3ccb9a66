/*
 * Turns a boolean into a grid row or column size, so a bound flag can show or collapse that row or
 * column.
 */
namespace FestApp.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class BoolToDimension : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? boolean = value as bool?;
            if (boolean == null)
            {
                throw new ArgumentException();
            }

            // True gives an auto-sized length; false gives an absolute length of zero.
            return boolean.Value ? new GridLength(1, GridUnitType.Auto) : new GridLength(0);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
