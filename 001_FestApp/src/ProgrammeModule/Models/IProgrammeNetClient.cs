/*
 * Contract for downloading the programme and asynchronously querying the newest remote programme's
 * timestamp and version.
 */
namespace FestApp.ProgrammeModule.Models
{
    using System;
    using System.Threading.Tasks;

    public interface IProgrammeNetClient
    {
        Task<Programme> GetProgrammeAsync();
        Task<DateTimeOffset> GetNewestProgrammeTimestampAsync();
        Task<int> GetNewestProgrammeVersionAsync();
    }
}
