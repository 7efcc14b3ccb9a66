/*
 * Local store contract: save a programme, read its last change time and version.
 */
using System;

namespace FestApp.ProgrammeModule.Models
{
    public interface ILocalDatabaseClient
    {
        bool SaveNewProgramme(Programme programme);
        DateTimeOffset GetProgrammeLastChangeTime();
        int GetLastProgrammeVersion();
    }
}
