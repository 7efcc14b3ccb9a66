/*
 * Maps a programme type to the file name of its icon image, giving null when no icon applies.
 */
namespace FestApp.Converters
{
    using FestApp.ProgrammeModule;
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class ProgrammeTypeToIcon : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or a value of another type leaves progType empty and skips the switch.
            ProgrammeType? progType = value as ProgrammeType?;

            if (progType.HasValue)
            {
                switch (progType.Value)
                {
                    case ProgrammeType.Contest: return "af_soutez.png";
                    case ProgrammeType.Projection: return "af_promitani.png";
                    case ProgrammeType.Talk: return "af_prednaska.png";
                    case ProgrammeType.Workshop: return "af_workshop.png";
                    case ProgrammeType.Discussion: return "af_beseda.png";
                    case ProgrammeType.Performance: return "af_divadlo.png";
                    // Unknown gets an image whose name does not follow the prefix used by the
                    // other types.
                    case ProgrammeType.Unknown: return "telrivel_generic_03.png";
                    case ProgrammeType.Additional: return "af_additional_programme.png";
                }
            }
            // Games has no case and lands here too, so its items show no icon.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
