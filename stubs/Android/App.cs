// Stand-in for the Android platform (Android.App, AndroidX.AppCompat.App, Android.OS, Android.Views,
// Android.Runtime): the members the plug-in calls, and what the start and the tests need to play the system.
using Android.Content;
using System;

namespace Android.App
{
    public class Activity : Context
    {
        /// <summary>The activity last started, the one on the screen.</summary>
        public static Activity Top { get; private set; }

        public Intent Intent { get; private set; }
        public int ContentView { get; private set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

        /// <summary>
        /// This stub only records the layout id; on Android the layout is inflated and shown.
        /// </summary>
        public void SetContentView(int layoutResID) { ContentView = layoutResID; }

        /// <summary>
        /// Runs OnCreate at once on the caller's thread with a null bundle, whereas Android creates
        /// the activity later on its main thread.
        /// </summary>
        internal void Start(Intent intent)
        {
            Intent = intent;
            Top = this;
            OnCreate(null);
        }
    }

    public class Service : Context
    {
        public bool Stopped { get; private set; }

        public virtual bool OnUnbind(Intent intent) => false;

        /// <summary>
        /// Only sets a flag; on Android, stopSelf asks the system to stop and destroy the service.
        /// </summary>
        public void StopSelf() { Stopped = true; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
        public string Permission { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }

        public string[] Actions { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Theme { get; set; }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Android.OS
{
    public class Bundle { }

    public static class Build
    {
        /// <summary>
        /// Settable here so the host can choose the model; on Android, Build.MODEL is a read-only
        /// value filled in by the system.
        /// </summary>
        public static string Model { get; set; } = "";
        public static string Serial { get; set; } = "";
    }
}

namespace Android.Views
{
    public enum Keycode
    {
        TvSatelliteService = 240,
        TvNetwork = 241,
        TvAntennaCable = 242
    }

    public class KeyEvent
    {
        public int RepeatCount { get; set; }
    }

    public class View
    {
        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(Keycode keyCode, KeyEvent e)
            {
                KeyCode = keyCode;
                Event = e;
            }

            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
