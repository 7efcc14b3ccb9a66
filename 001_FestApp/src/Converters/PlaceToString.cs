/*
 * Displays a Place by its name, with an empty string for null or non-Place values instead of
 * throwing.
 */
namespace FestApp.Converters
{
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class PlaceToString : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Place place = value as Place;
            if (place == null)
            {
                return "";
            }

            // The name is returned as stored, so a Place with a null name yields null.
            return place.Name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
