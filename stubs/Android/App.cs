// Stand-in for Xamarin.Android's activity framework (Android.App, Android.Content, Android.OS, Android.Util,
// Android.Support.V7.App): activities are created and driven in-process by the Android host stand-in (stubs/AndroidHost).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.OS
{
    /// <summary>
    /// Holds nothing, unlike Android's Bundle, so no saved state reaches OnCreate.
    /// </summary>
    public class Bundle { }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }
}

namespace Android.Content.Res
{
    /// <summary>The app's assets: the Assets folder copied beside the running program.</summary>
    public class AssetManager
    {
        public static string Root = Path.Combine(AppContext.BaseDirectory, "Assets");

        public Stream Open(string fileName)
        {
            return File.OpenRead(Path.Combine(Root, fileName));
        }
    }
}

namespace Android.Content
{
    public class Context
    {
        public AssetManager Assets { get; } = new AssetManager();
    }

    public class Intent
    {
        public Type Component { get; }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public class Activity : Context
    {
        /// <summary>The activity stack, topmost last; the host reads and drives it.</summary>
        public static readonly List<Activity> Stack = new List<Activity>();

        public static Activity Current => Stack.Count > 0 ? Stack[Stack.Count - 1] : null;

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPause() { }
        protected virtual void OnResume() { }
        public virtual void OnBackPressed() { Finish(); }

        /// <summary>Starts an activity as the system does: create it, put it on the stack, OnCreate, OnResume.</summary>
        public static Activity Launch(Type type, Bundle bundle = null)
        {
            var activity = (Activity)Activator.CreateInstance(type);
            var previous = Current;
            Stack.Add(activity);
            // Runs no OnStart and does not pause the previous activity, unlike Android, which runs
            // OnCreate, OnStart and OnResume and pauses the one below.
            activity.OnCreate(bundle);
            activity.OnResume();
            var attribute = previous == null ? null : (ActivityAttribute)Attribute.GetCustomAttribute(previous.GetType(), typeof(ActivityAttribute));
            if (attribute != null && attribute.NoHistory)
            {
                previous.Finish();
            }
            return activity;
        }

        public void StartActivity(Intent intent)
        {
            Launch(intent.Component);
        }

        public void PerformPause() { OnPause(); }
        public void PerformResume() { OnResume(); }

        public void Finish()
        {
            // Only marks and removes the activity: no OnPause or OnDestroy follows, and the
            // activity beneath is not resumed as on Android.
            IsFinishing = true;
            Stack.Remove(this);
        }

        public void FinishAffinity()
        {
            foreach (var activity in Stack.ToArray())
            {
                activity.Finish();
            }
        }
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Android.Util
{
    public static class Log
    {
        public static bool Enabled = Environment.GetEnvironmentVariable("EVTALIX_LOG") != null;

        public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }

        private static int Write(string level, string tag, string msg)
        {
            if (Enabled)
            {
                Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            }
            // Always 0, where Android's Log returns the number of bytes written.
            return 0;
        }
    }
}
