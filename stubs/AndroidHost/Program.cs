// The launcher: plays Android's part for FestApp.Droid and no more. It starts the activity marked
// MainLauncher, runs the main thread's queue, and prints the screen as text whenever it changes
// (with the notifications posted and the URIs opened). Lines on standard input act as the user
// and as Firebase:
//   tap [N] TEXT     taps the N-th (from 0) tappable line that contains TEXT
//   type N TEXT      types TEXT into the N-th entry field
//   pan TEXT X Y     drags a finger by X, Y over the pannable line that contains TEXT
//   push TITLE|BODY  delivers a push message
//   token            refreshes the Firebase token
// Usage: AndroidHost [seconds]; without seconds it runs until interrupted.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Firebase.Iid;
using Firebase.Messaging;
using Xamarin.Forms.Platform.Android;

var seconds = args.Length > 0 ? double.Parse(args[0], CultureInfo.InvariantCulture) : double.PositiveInfinity;
var app = Assembly.Load("FestApp.Droid");

Looper.PrepareMainLooper();
var launcher = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
new Instrumentation().StartActivitySync(new Intent(Application.Context, launcher));

new Thread(() =>
{
    string line;
    while ((line = Console.ReadLine()) != null)
    {
        var command = line.Trim();
        Looper.MainLooper.Post(() => Console.WriteLine(Run(command)));
    }
}) { IsBackground = true }.Start();

string shown = null;
var clock = Stopwatch.StartNew();
while (clock.Elapsed.TotalSeconds < seconds)
{
    Looper.MainLooper.RunNext(TimeSpan.FromMilliseconds(200));
    var screen = Screen.Render();
    if (screen != shown)
        Console.WriteLine($"==== screen at {clock.Elapsed.TotalSeconds:0.0} s ====\n{shown = screen}\n");
}

string Run(string command)
{
    var words = command.Split(' ', 2);
    var rest = words.Length > 1 ? words[1] : "";
    switch (words[0])
    {
        case "tap":
            var parts = rest.Split(' ', 2);
            var occurrence = 0;
            var counted = parts.Length > 1 && int.TryParse(parts[0], out occurrence);
            return Screen.Tap(counted ? parts[1] : rest, occurrence) ? $"> tapped {rest}" : $"> nothing to tap: {rest}";
        case "type":
            var field = rest.Split(' ', 2);
            return Screen.Type(int.Parse(field[0]), field.Length > 1 ? field[1] : "") ? $"> typed into field {field[0]}" : "> no such field";
        case "pan":
            var pan = rest.Split(' ');
            var text = string.Join(' ', pan.SkipLast(2));
            return Screen.Pan(text, double.Parse(pan[^2], CultureInfo.InvariantCulture), double.Parse(pan[^1], CultureInfo.InvariantCulture)) ? $"> panned {text}" : $"> nothing to pan: {text}";
        case "push":
            var message = rest.Split('|', 2);
            var messaging = (FirebaseMessagingService)Activator.CreateInstance(app.GetTypes().Single(t => t.IsSubclassOf(typeof(FirebaseMessagingService))));
            messaging.OnMessageReceived(new RemoteMessage(message[0], message.Length > 1 ? message[1] : ""));
            return "> push message delivered";
        case "token":
            ((FirebaseInstanceIdService)Activator.CreateInstance(app.GetTypes().Single(t => t.IsSubclassOf(typeof(FirebaseInstanceIdService))))).OnTokenRefresh();
            return $"> token refreshed; topics: {string.Join(", ", FirebaseMessaging.Instance.Topics)}";
        default:
            return $"> unknown command: {command}";
    }
}
