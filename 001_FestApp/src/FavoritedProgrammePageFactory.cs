/*
 * Builds a programme feed page that lists only favorited sessions that have not ended yet. The
 * page gets two strings and two predicates. The first predicate keeps a session only if its ID
 * appears among the user-data records marked favorited in the default Realm. The second keeps a
 * session only if its end time in UTC is still in the future.
 */
using System;
using System.Linq;
using FestApp.ViewModels;
using FestApp.ProgrammeModule;
using Xamarin.Forms;
using Realms;
using FestApp.ProgrammeModule.Views;

namespace FestApp
{
    class FavoritedProgrammePageFactory : IPageFactory
    {
        public FavoritedProgrammePageFactory()
        {

        }

        public Page CreatePage()
        {
            return new ProgrammeFeedPage("Oblíbené", "Nemáte uložený žádný oblíbený program. Program si můžete uložit kliknutím na hvězdičku v seznamu programu.", new Predicate<ProgrammeSession>[] { (session) => {
                // Realm is queried again for every session tested. A session with no user-data
                // record counts as not favorited.
                return Realm.GetInstance().All<ProgrammeSessionUserData>().Where((userData) => userData.IsProgrammeSessionFavorited).ToList().Select(t => t.ProgrammeSessionID).Contains(session.ID);
            }, (session) => {
                return session.End.UtcDateTime > DateTime.UtcNow;
            } });
        }
    }
}
