/*
 * Contract for refreshing the local programme and checking whether it is current.
 */
using System.Threading.Tasks;

namespace FestApp.ProgrammeModule.Models
{
    public interface IProgrammeManager
    {
        Task<bool> RefreshLocalProgrammeAsync();
        Task<bool?> IsProgrammeUpToDate();
    }
}
