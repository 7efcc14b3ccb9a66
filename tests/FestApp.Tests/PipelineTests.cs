/*
 * Tests for the programme download pipeline and the timestamp parsers. The first test serves a
 * programme from its own HttpListener on a background thread: the path "/timestamp" gets a
 * plaintext timestamp and every other path gets one XML programme entry. A ProgrammeManager built
 * on a ProgrammeNetClient that points at this listener refreshes the local programme. The test
 * then reads the stored session from Realm and calls IsProgrammeUpToDate before and after the
 * served timestamp changes. The second test gives the plaintext and JSON timestamp parsers valid
 * and invalid input.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using FestApp.ProgrammeModule;
using FestApp.ProgrammeModule.Models;
using FestApp.ProgrammeModule.Models.Parser;
using FestApp.ProgrammeModule.ViewModels;
using Realms;
using Xamarin.Forms;
using Xunit;

namespace FestApp.Tests
{
    public class PipelineTests
    {
        [Fact]
        public void OlderXmlPipelineStoresTheProgrammeAndComparesItsTimestamp()
        {
            new Phone().Start();
            var timestamp = "2019-10-20T10:00:00+02:00";
            // One above FestivalServer.Port, so this listener gets a port of its own.
            var port = FestivalServer.Port + 1;
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Serves one request per loop pass until Next returns null, which happens when the
            // listener is disposed at the end of the test. IsBackground keeps the thread from
            // holding the process open.
            new Thread(() =>
            {
                HttpListenerContext context;
                while ((context = Next(listener)) != null)
                {
                    // The lambda captures the local variable timestamp, so the reassignment
                    // further down changes what later "/timestamp" requests receive.
                    var body = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/timestamp" ? timestamp : @"<annotations>
  <programme><pid>1</pid><title>Manga</title><type>P</type><location>Sál A</location><program-line>Anime</program-line>
    <start-time>2019-10-25T10:00:00+02:00</start-time><end-time>2019-10-25T11:00:00+02:00</end-time></programme></annotations>");
                    context.Response.OutputStream.Write(body);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();

            var manager = new ProgrammeManager(DependencyService.Get<IUserIdentityService>(), new RealmDatabaseClient(), new ProgrammeNetClient(new ProgrammeNetClientConfig(
                new Uri($"http://127.0.0.1:{port}/programme.xml"), new CondroidProgrammeXMLParser(), new Uri($"http://127.0.0.1:{port}/timestamp"), new PlaintextTimestampParser(), 15)));
            // Task.Run(...).Result runs the async call off the test thread and blocks until it
            // finishes.
            Assert.True(Task.Run(manager.RefreshLocalProgrammeAsync).Result);
            // The session ID is the XML pid, and its single line's place is named after the XML
            // location.
            Assert.Equal("Sál A", Realm.GetInstance().Find<ProgrammeSession>("1").Programmeline.Single().TargetPlace.Name);
            Assert.Null(new ProgrammeFeedItemViewModel("1", Realm.GetInstance()).ProgrammeNote);
            // The served timestamp still equals the one seen at refresh, so the check reports the
            // programme as current.
            Assert.True(Task.Run(manager.IsProgrammeUpToDate).Result);

            // A day later than the timestamp seen at refresh, so the same check now returns false.
            timestamp = "2019-10-21T10:00:00+02:00";
            Assert.False(Task.Run(manager.IsProgrammeUpToDate).Result);
        }

        /// <summary>
        /// GetContext throws HttpListenerException once the listener stops. Returning null turns
        /// that into the end of the serving loop.
        /// </summary>
        private static HttpListenerContext Next(HttpListener listener)
        {
            try
            {
                return listener.GetContext();
            }
            catch (HttpListenerException)
            {
                return null;
            }
        }

        [Fact]
        public void TimestampParsersReadTheirFormatsAndGiveTheDefaultOnBadInput()
        {
            new Phone().Start();
            var time = DateTimeOffset.Parse("2019-10-20T10:00:00+02:00");
            Assert.Equal(time, new PlaintextTimestampParser().ParseTimestamp("2019-10-20T10:00:00+02:00"));
            // Text that cannot be parsed yields default(DateTimeOffset) instead of throwing.
            Assert.Equal(default, new PlaintextTimestampParser().ParseTimestamp("včera"));
            Assert.Equal(time, new JsonTimestampParser().ParseTimestamp(@"{""ts"": ""2019-10-20T10:00:00+02:00""}"));
            // JSON without a "ts" key also yields the default value.
            Assert.Equal(default, new JsonTimestampParser().ParseTimestamp(@"{""time"": 1}"));
        }
    }
}
