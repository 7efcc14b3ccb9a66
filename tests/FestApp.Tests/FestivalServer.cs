// Test helper: the festival API stand-in (stubs/FestivalApi) run on 127.0.0.1 with a data file of
// the test's own: the sample data with the sessions that the test gives. Every test's app uses the
// same address (the app keeps it for as long as the process runs), so one server runs at a time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.Json.Nodes;
using System.Threading;

namespace FestApp.Tests
{
    public sealed class FestivalServer : IDisposable
    {
        private readonly Process process;
        private readonly List<string> requests = new List<string>();

        public FestivalServer(JsonObject data)
        {
            DataFile = Path.Combine(Directory.CreateTempSubdirectory("festapi-").FullName, "data.json");
            Write(data);
            process = Process.Start(new ProcessStartInfo("dotnet", $"FestivalApi.dll {Port} {DataFile}") { RedirectStandardOutput = true, WorkingDirectory = AppContext.BaseDirectory });
            process.StandardOutput.ReadLine();
            new Thread(() =>
            {
                string request;
                while ((request = process.StandardOutput.ReadLine()) != null)
                    lock (requests) requests.Add(request);
            }) { IsBackground = true }.Start();
        }

        public static int Port { get; } = FreePort();

        public int ProcessId => process.Id;

        public string DataFile { get; }

        public static string BaseUrl => $"http://127.0.0.1:{Port}/api/v1/";

        public int RequestCount
        {
            get { lock (requests) return requests.Count; }
        }

        public void Write(JsonObject data) => File.WriteAllText(DataFile, data.ToJsonString());

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The sample data (three venues, presenters, every category, entries 41 to 48) with these
        /// showings: (id, entry, venue, from, to).
        /// </summary>
        public static JsonObject Data(params (int Id, int Entry, int Venue, DateTimeOffset From, DateTimeOffset To)[] showings)
        {
            var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "festival-data.json"))).AsObject();
            data["years"][0]["timetable"] = new JsonArray(showings.Select(s => (JsonNode)new JsonObject
            {
                ["scheduleShowingId"] = s.Id,
                ["scheduleEntryId"] = s.Entry,
                ["locationId"] = s.Venue,
                ["from"] = s.From.ToString("o"),
                ["to"] = s.To.ToString("o"),
                ["note"] = "",
            }).ToArray());
            return data;
        }
    }
}
