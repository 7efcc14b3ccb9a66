namespace FestApp.ProgrammeModule.Models.Parser
{
    /// <summary>
    /// The older name of <see cref="IProgrammeParser"/>, kept by the XML parsers.
    /// </summary>
    public interface IProgrammeXMLParser : IProgrammeParser
    {
    }
}
