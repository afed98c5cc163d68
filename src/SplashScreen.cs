/*
 * Shows a splash layout, waits 1.5 seconds on a thread-pool thread, then opens the main activity.
 * NoHistory keeps the splash off the back stack.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using System.Threading;

namespace ELBERIO
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SplashScreen : Activity
    {
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView(Resource.Layout.SplashScreen);
			ThreadPool.QueueUserWorkItem(o => LoadActivity());
        }

        // Simulates background work that happens behind the splash screen
        void LoadActivity ()
        {
			Thread.Sleep (1500);
			// The start is posted back to the UI thread because the wait runs on a worker thread.
			RunOnUiThread (() => {
				StartActivity (typeof(MainActivity));
			});
        }
    }
}
