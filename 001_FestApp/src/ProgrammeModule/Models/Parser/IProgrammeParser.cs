/*
 * Contract for asynchronously parsing a programme from a stream, given a culture.
 */
namespace FestApp.ProgrammeModule.Models.Parser
{
    using System.Globalization;
    using System.IO;
    using System.Threading.Tasks;

    public interface IProgrammeParser
    {
        Task<Programme> ParseProgrammeStreamAsync(Stream stream, CultureInfo cultureInfo);
    }
}
