namespace FestApp.Feedback
{
    using Realms;

    /// <summary>
    /// The visitor's ratings and comment of one programme item, stored locally until sent.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class ProgrammeFeedback : RealmObject
    {
        [PrimaryKey]
        public string programmeID { get; set; }

        public int InformationRating { get; set; }

        public int FunRating { get; set; }

        public string Comment { get; set; }
    }
}
