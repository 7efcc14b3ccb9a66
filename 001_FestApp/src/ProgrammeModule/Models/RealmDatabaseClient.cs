/*
 * Stores the programme in the default Realm and reads back the programme, its timestamp or its
 * version. Saving clears every programme-related type before adding the new graph, so the readers'
 * First() calls see what was saved last.
 */
using System;
using Xamarin.Forms;
using Realms;
using System.Linq;

namespace FestApp.ProgrammeModule.Models
{
    public class RealmDatabaseClient : ILocalDatabaseClient
    {
        public bool SaveNewProgramme(Programme programme)
        {
            try
            {
                var realm = Realm.GetInstance();
                // All removals and the add run inside one write transaction, so if any step
                // throws, the old data stays and false is returned.
                realm.Write(() =>
                {
                    realm.RemoveAll<Programme>();
                    realm.RemoveAll<Programmeline>();
                    realm.RemoveAll<Place>();
                    realm.RemoveAll<ProgrammeSession>();
                    realm.RemoveAll<ProgrammeInfo>();
                    realm.RemoveAll<Film>();
                    realm.RemoveAll<Person>();
                    // Passing true lets an object whose primary key already exists overwrite it
                    // instead of throwing.
                    realm.Add(programme, true);
                });
                return true;
            }catch(Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                return false;
            }
        }

        public Programme GetNewestProgramme()
        {
            Realm realm = Realm.GetInstance();
            IQueryable<Programme> query = from programme in realm.All<Programme>() orderby programme.ID select programme;
            // Takes the lowest ID; on an empty database First() throws, and nothing here catches
            // it.
            return query.First();
        }

        public DateTimeOffset GetProgrammeLastChangeTime()
        {
            try
            {
                Realm realm = Realm.GetInstance();
                IQueryable<Programme> query = from programme in realm.All<Programme>() select programme;
                return query.First().LastUpdate;
            }
            catch(Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                // An empty database makes First() throw, so this default value also stands for
                // "nothing stored".
                return default(DateTimeOffset);
            }
        }

        public int GetLastProgrammeVersion()
        {
            try
            {
                Realm realm = Realm.GetInstance();
                IQueryable<Programme> query = from programme in realm.All<Programme>() select programme;
                return query.First().Version;
            }
            catch (Exception e)
            {
                DependencyService.Get<IApplicationReportService>().ReportException(e);
                return 0;
            }
        }
    }
}
