/*
 * Maps a programme type to the colour used to mark it in the UI, one fixed hex colour per type,
 * with a shared fallback colour for anything unmatched.
 */
namespace FestApp.Converters
{
    using FestApp.ProgrammeModule;
    using System;
    using System.Globalization;
    using Xamarin.Forms;

    public class ProgrammeTypeToColor : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a ProgrammeType, including null, leaves progType without a
            // value and goes straight to the fallback.
            ProgrammeType? progType = value as ProgrammeType?;

            if (progType.HasValue)
            {
                switch (progType.Value)
                {
                    case ProgrammeType.Contest: return Color.FromHex("#FBB03B");
                    case ProgrammeType.Projection: return Color.FromHex("#D66785");
                    case ProgrammeType.Talk: return Color.FromHex("#22B573");
                    case ProgrammeType.Workshop: return Color.FromHex("#8F65C1");
                    case ProgrammeType.Discussion: return Color.FromHex("#24BCBC");
                    case ProgrammeType.Performance: return Color.FromHex("#F77E5E");
                    case ProgrammeType.Unknown: return Color.FromHex("#901F45");
                    case ProgrammeType.Additional: return Color.FromHex("#2059b7");
                }
            }
            // Reached for Games, which has no case, and for non-ProgrammeType input, so both
            // render with the same colour.
            return Color.FromHex("#111111");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
