// Stand-in for Xamarin.Android (not served here): contexts, intents and the application's info.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    using Android.Content.PM;
    using Android.Content.Res;

    public abstract class Context : Java.Lang.Object
    {
        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual ApplicationInfo ApplicationInfo => ApplicationContext.ApplicationInfo;

        public virtual Resources Resources => ApplicationContext.Resources;
    }

    /// <summary>
    /// An intent for one activity class, with string extras.
    /// </summary>
    public class Intent : Java.Lang.Object
    {
        private readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Type Component { get; }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public bool HasExtra(string name) => extras.ContainsKey(name);
    }
}

namespace Android.Content.PM
{
    public class ApplicationInfo : Java.Lang.Object
    {
        public string NonLocalizedLabel { get; set; }
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Portrait = 1,
        User = 2,
        Sensor = 4,
        SensorPortrait = 7,
        FullSensor = 10,
        FullUser = 13,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Graphics
{
    using Android.Content.Res;

    public class Bitmap : Java.Lang.Object
    {
    }

    /// <summary>
    /// Nothing is drawn here, so a decoded resource is a bitmap with no pixels.
    /// </summary>
    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Resources res, int id) => new Bitmap();
    }
}
