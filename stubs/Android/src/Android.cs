// Stand-in for Mono.Android (no Android workload here): the activities, resources, intents and
// widgets that the Android head calls. ActivityThread plays the system's part of starting
// activities. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Util;

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Util
{
    public class DisplayMetrics
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, ScreenSize = 0x400 }

    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
    public class Configuration
    {
    }

    /// <summary>The device's resources: the screen's metrics and configuration.</summary>
    public class Resources
    {
        public static Resources System { get; } = new Resources();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();
        public Configuration Configuration { get; } = new Configuration();
    }

    public class AssetManager
    {
    }
}

namespace Android.Content
{
    public class Context
    {
        public Resources Resources => Resources.System;
        public AssetManager Assets { get; } = new AssetManager();

        /// <summary>
        /// Unlike Android, which hands the start to the system for later, this stub creates the new
        /// activity and runs its OnCreate before the call returns.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            Android.App.ActivityThread.Start(this as Android.App.Activity, intent);
        }
    }

    public class Intent
    {
        /// <summary>
        /// The package context is not used; unlike Android's intent, this one keeps only the
        /// activity type.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Type Component { get; private set; }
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
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Activity : Context
    {
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }
    }

    /// <summary>The system's part: starts activities and keeps the ones that run, the last on top.</summary>
    public static class ActivityThread
    {
        static readonly List<Activity> Running = new List<Activity>();

        public static Activity Top => Running.LastOrDefault();

        /// <summary>Starts the activity of the assembly marked MainLauncher, as the launcher does.</summary>
        public static Activity Launch(Assembly application)
        {
            Running.Clear();
            var launcher = application.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            return Start(null, new Intent(null, launcher));
        }

        internal static Activity Start(Activity caller, Intent intent)
        {
            if (caller != null && caller.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
            {
                Running.Remove(caller);
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            Running.Add(activity);
            // Only OnCreate runs, with a null bundle; Android follows it with OnStart and
            // OnResume, which this stub never calls.
            activity.PerformCreate(null);
            return activity;
        }
    }
}
