// Stands in for the Android start of Xamarin.Forms and Xamarin.Essentials.
using System;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = DispatchProxy.Create<IPlatformServices, PlatformServices>();
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        public class PlatformServices : DispatchProxy
        {
            /// <summary>
            /// BeginInvokeOnMainThread runs the action at once on the calling thread rather than
            /// queueing it.
            /// </summary>
            protected override object Invoke(MethodInfo method, object[] args) => method.Name switch
            {
                "get_IsInvokeRequired" => false,
                "get_RuntimePlatform" => Device.Android,
                "get_RequestedTheme" => OSAppTheme.Unspecified,
                "GetAssemblies" => AppDomain.CurrentDomain.GetAssemblies(),
                "BeginInvokeOnMainThread" => ((Action)args[0]).DynamicInvoke(),
                _ => throw new NotSupportedException(method.Name),
            };
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        public static int TabLayoutResource { get; set; }
        public static int ToolbarResource { get; set; }
        protected void LoadApplication(Application application) => Application.Current = application;
    }
}

namespace Xamarin.Essentials
{
    public static class Platform
    {
        /// <summary>
        /// Does nothing here; Xamarin.Essentials' Platform.Init keeps the activity for its APIs to
        /// use.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle) { }
    }
}
