// Stand-in for the festival's HTTP API (its server can't be reached from here). It answers the
// calls of FestApp's Elbevio2018NetClientVersioned on 127.0.0.1 from one JSON data file, read
// again on each request so that edits show at once; repeated slashes in a path count as one.
// Usage: FestivalApi PORT [DATA_FILE]; the API's base address is http://127.0.0.1:PORT/api/v1/
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json.Nodes;

var port = int.Parse(args[0]);
var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "festival-data.json");
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"Festival API at http://127.0.0.1:{port}/api/v1/ answering from {dataFile}");

while (true)
{
    var context = listener.GetContext();
    var answer = Answer(context.Request.Url.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries));
    Console.WriteLine($"{context.Request.HttpMethod} {context.Request.Url.AbsolutePath} -> {(answer == null ? 404 : 200)}");
    context.Response.StatusCode = answer == null ? 404 : 200;
    context.Response.ContentType = "application/json; charset=utf-8";
    var body = Encoding.UTF8.GetBytes(answer?.ToJsonString() ?? "{}");
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}

JsonNode Answer(string[] path)
{
    var data = JsonNode.Parse(File.ReadAllText(dataFile));
    JsonObject Year(string id) => data["years"].AsArray().FirstOrDefault(year => year["elbevioYearId"].ToString() == id)?.AsObject();
    switch (path)
    {
        case ["api", "v1", "elbevio", "versions"]:
            return new JsonObject { ["versions"] = data["versions"].DeepClone() };
        case ["api", "v1", "elbevio", "year", "current", _]:
            var current = Year(data["currentYear"].ToString());
            return current == null ? null : new JsonObject { ["year"] = new JsonObject(current.Where(field => field.Value is not JsonArray).Select(field => KeyValuePair.Create(field.Key, field.Value?.DeepClone()))) };
        case ["api", "v1", "schedule", "locations" or "presenters" or "categories" or "entries" or "timetable", var yearId, _]:
            var list = Year(yearId)?[path[3]];
            return list == null ? null : new JsonObject { [path[3]] = list.DeepClone() };
        default:
            return null;
    }
}
