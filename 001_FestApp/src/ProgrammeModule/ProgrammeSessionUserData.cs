using Realms;

namespace FestApp.ProgrammeModule
{
    [Preserve(AllMembers = true)]
    public class ProgrammeSessionUserData : RealmObject
    {
        /// <summary>
        /// Keyed by the session ID instead of a link to ProgrammeSession, so user data is stored
        /// apart from programme records and one record exists per session.
        /// </summary>
        [PrimaryKey]
        public string ProgrammeSessionID { get; set; } // identifikátor ProgrammeSession pro který se ukládají uživatelská data

        // ----- ZDE JSOU (a) STANDARDNÍ PERSISTENTNÍ VLASTNOSTI A DALŠÍ (b) UŽIVATELEM PŘÍSTUPNÉ KE ČTENÍ A (c) KE ÚPRAVĚ -----

        public bool IsProgrammeSessionFavorited { get; set; } // zda programová položka byla uživatelem přidána mezi oblíbené
    }
}
