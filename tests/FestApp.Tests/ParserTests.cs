/*
 * Feeds small XML documents, as UTF-8 streams, to the two programme parsers and checks the
 * programme they build. Each programme has one line per room holding its sessions, with talkers,
 * notes, categories and types taken from the feed's elements. The Condroid parser is also checked
 * to name its lines after program lines when no item has a location.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FestApp.ProgrammeModule;
using FestApp.ProgrammeModule.Models.Parser;
using Xunit;

namespace FestApp.Tests
{
    public class ParserTests
    {
        private static Stream Feed(string xml) => new MemoryStream(Encoding.UTF8.GetBytes(xml));

        [Fact]
        public void CondroidParserMakesALinePerRoomWithItsSessionsTalkersAndTypes()
        {
            var programme = new CondroidProgrammeXMLParser().ParseProgrammeStreamAsync(Feed(@"<annotations>
  <programme><pid>1</pid><title>Manga</title><type>P</type><location>Sál A</location><program-line>Anime</program-line>
    <author>Jana</author><annotation>&lt;p&gt;O kresbě&lt;/p&gt;</annotation><start-time>2019-10-25T10:00:00+02:00</start-time><end-time>2019-10-25T11:00:00+02:00</end-time></programme>
  <programme><pid>2</pid><title>Kvíz</title><type>Q</type><location>Sál B</location><program-line>Hry</program-line>
    <start-time>2019-10-25T12:00:00+02:00</start-time><end-time>2019-10-25T13:00:00+02:00</end-time></programme>
  <programme><pid>3</pid><title>Jiné</title><type>q</type><location>Sál A</location><program-line>Hry</program-line>
    <start-time>2019-10-25T14:00:00+02:00</start-time><end-time>2019-10-25T15:00:00+02:00</end-time></programme>
</annotations>"), CultureInfo.InvariantCulture).Result;

            // Lines follow the order in which rooms first appear, and items 1 and 3 share Sál A
            // even though item 2 lies between them.
            Assert.Equal(new[] { "Sál A", "Sál B" }, programme.ProgrammeLines.Select(l => l.TargetPlace.Name));
            var hallA = programme.ProgrammeLines[0].ProgrammeItems;
            Assert.Equal(new[] { "1", "3" }, hallA.Select(s => s.ID));
            Assert.Equal("Jana", hallA[0].Talkers.Single().FirstName);
            // The annotation is escaped HTML in the feed; the paragraph tags are dropped, leaving
            // the plain text.
            Assert.Equal("O kresbě", hallA[0].ProgrammeInfo.Anotation);
            Assert.Equal("Anime", hallA[0].ProgrammeInfo.Category);
            // 10:00 at +02:00 is 08:00 UTC.
            Assert.Equal(new DateTimeOffset(2019, 10, 25, 8, 0, 0, TimeSpan.Zero), hallA[0].Start.ToUniversalTime());
            Assert.Equal(ProgrammeType.Talk, hallA[0].ProgrammeInfo.Type);
            Assert.Equal(ProgrammeType.Contest, programme.ProgrammeLines[1].ProgrammeItems.Single().ProgrammeInfo.Type);
            // The type code is case sensitive: Q gives Contest but q gives Unknown.
            Assert.Equal(ProgrammeType.Unknown, hallA[1].ProgrammeInfo.Type);
        }

        [Fact]
        public void CondroidParserFallsBackToProgrammeLinesWhenNoItemHasALocation()
        {
            var programme = new CondroidProgrammeXMLParser().ParseProgrammeStreamAsync(Feed(@"<annotations>
  <programme><pid>1</pid><title>Manga</title><type>W</type><program-line>Anime</program-line>
    <start-time>2019-10-25T10:00:00+02:00</start-time><end-time>2019-10-25T11:00:00+02:00</end-time></programme>
</annotations>"), CultureInfo.InvariantCulture).Result;

            // With no location on any item, the program-line value names the single line.
            Assert.Equal("Anime", programme.ProgrammeLines.Single().TargetPlace.Name);
            Assert.Equal(ProgrammeType.Workshop, programme.ProgrammeLines.Single().ProgrammeItems.Single().ProgrammeInfo.Type);
        }

        [Fact]
        public void ElbevioParserMakesASessionPerTimeInItsNamedRoom()
        {
            var programme = new ElbevioProgrammeXMLParser().ParseProgrammeStreamAsync(Feed(@"<program last-update=""2018-05-01T12:00:00+02:00"">
  <akce><id>7</id><nazev>Promítání</nazev><typ>V</typ><anotace>Film</anotace><prednasejici>Petr</prednasejici><medailonek>Režisér</medailonek>
    <time tid=""71""><sal>A</sal><start><stamp>2018-05-04T18:00:00+02:00</stamp></start><konec><stamp>2018-05-04T20:00:00+02:00</stamp></konec><poznamka>premiéra</poznamka></time>
    <time tid=""72""><sal>R</sal><start><stamp>2018-05-05T18:00:00+02:00</stamp></start><konec><stamp>2018-05-05T20:00:00+02:00</stamp></konec><poznamka></poznamka></time></akce>
  <akce><id>8</id><nazev>Turnaj</nazev><typ>X</typ>
    <time tid=""81""><sal>A</sal><start><stamp>2018-05-05T10:00:00+02:00</stamp></start><konec><stamp>2018-05-05T11:00:00+02:00</stamp></konec><poznamka></poznamka></time></akce>
</program>"), CultureInfo.InvariantCulture).Result;

            Assert.Equal(DateTimeOffset.Parse("2018-05-01T12:00:00+02:00"), programme.LastUpdate);
            // Room codes become names: A gives sál A and R gives Rotunda.
            Assert.Equal(new[] { "sál A", "Rotunda" }, programme.ProgrammeLines.Select(l => l.TargetPlace.Name));
            var hallA = programme.ProgrammeLines[0].ProgrammeItems;
            // Each time element is its own session, identified by its tid, so one akce with two
            // times lands in two rooms and hall A holds times from both akce.
            Assert.Equal(new[] { "71", "81" }, hallA.Select(s => s.ID));
            // The note and the talker's introduction come from poznamka and medailonek.
            Assert.Equal("premiéra", hallA[0].ProgrammeNote);
            Assert.Equal("Režisér", hallA[0].Talkers.Single().Introduction);
            Assert.Equal("72", programme.ProgrammeLines[1].ProgrammeItems.Single().ID);
            Assert.Equal(ProgrammeType.Projection, hallA[0].ProgrammeInfo.Type);
            // Typ V maps to Projection; an unmapped code such as X gives Unknown.
            Assert.Equal(ProgrammeType.Unknown, hallA[1].ProgrammeInfo.Type);
        }
    }
}
