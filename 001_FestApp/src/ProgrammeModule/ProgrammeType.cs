namespace FestApp.ProgrammeModule
{
    public enum ProgrammeType
    {
        /// <summary>
        /// Unknown is member zero, so it is also the default value of the enum.
        /// </summary>
        Unknown,
        Projection,
        Contest,
        Workshop,
        Talk,
        Games,
        Discussion,
        Performance,
        /// <summary>
        /// Non programme category as info hall.
        /// </summary>
        Additional,
    }
}
