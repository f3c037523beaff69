// Stands in for Mono.Android's Android.App: activity life cycle, app context, manifest attributes.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class Activity : Context
    {
        public void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);
        public void PerformResume() => OnResume();
        public void PerformPause() => OnPause();
        public void PerformDestroy() => OnDestroy();
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnDestroy() { }
        public virtual void OnBackPressed() { }
        /// <summary>
        /// Runs the action at once on any thread; Android posts it to the UI thread from others.
        /// </summary>
        public void RunOnUiThread(Action action) => action();
    }

    public static class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class ActivityAttribute : Attribute
    {
        public string Label, Icon, Theme, Name;
        public bool MainLauncher;
        public Content.PM.ConfigChanges ConfigurationChanges;
    }
}
