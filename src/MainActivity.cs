/*
 * Shows one fixed site in a full-screen web view with JavaScript, DOM storage and an app cache
 * turned on. If no network is connected at start, cached pages are served first. Links open inside
 * the same view, and Back steps through page history before asking whether to close the activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.PM;
using Android.Webkit;
using Android.Provider;
using Android.Net;
namespace ELBERIO
{
	[Activity(Label = "JALBEDOR NEWS", Icon = "@mipmap/icon", Theme = "@android:style/Theme.Light.NoTitleBar.Fullscreen")]
    public class MainActivity : Activity
    {
		WebView web_view;
		protected override void OnCreate (Android.OS.Bundle savedInstanceState)
		{  
			base.OnCreate (savedInstanceState);
			SetContentView (Resource.Layout.Main);
			web_view =FindViewById<WebView>(Resource.Id.webview1);
			web_view.VerticalScrollBarEnabled = true;
			web_view.HorizontalScrollBarEnabled = true;
			web_view.Settings.AllowFileAccess = true;
            web_view.Settings.JavaScriptEnabled = true;
            web_view.Settings.DomStorageEnabled = true;
            web_view.Settings.SetAppCachePath("/data/data/"+PackageName+"/cache");
            web_view.Settings.SetAppCacheEnabled(true);
			web_view.Settings.CacheMode=CacheModes.Default;
            // Checked only once, at creation, so the cache mode stays the same if connectivity
            // changes later.
            if (!isNetworkAvailable())
            {
                web_view.Settings.CacheMode=CacheModes.CacheElseNetwork;
            }
			web_view.LoadUrl ("http://newsblog.example");
			web_view.SetWebViewClient (new HelloWebViewClient ());
		}
		public class HelloWebViewClient : WebViewClient
		{
			/// <summary>
			/// Returning true after loading the URL into this view keeps the link in the app
			/// instead of passing it to another app.
			/// </summary>
			public override bool ShouldOverrideUrlLoading (WebView view, string url)
			{
				view.LoadUrl (url);
				return true;
			}
		}

		public override void OnBackPressed ()
		{
			if (web_view.CanGoBack()) 
			{
				web_view.GoBack();
			}
			else
			{
				// Reached only when there is no earlier page, so the exit prompt appears on the
				// first page loaded.
				DialogClick();
			}
		}
		private void DialogClick()
		{
			AlertDialog.Builder alert_db=new AlertDialog.Builder(this);
			AlertDialog alert=alert_db.Create();
			alert.SetTitle("JALBEDOR-NEWS");
			alert.SetIcon(Resource.Drawable.Icon);   
			alert.SetMessage("Are you sure to exit this App");
			alert.SetButton ("OK", (s,ev) => {
                Finish();
			});
			alert.SetButton2 ("CANCEL", (s,ev) => {});
			alert.Show ();
		}
		private bool isNetworkAvailable() { 
			ConnectivityManager connectivityManager=(ConnectivityManager)GetSystemService(Context.ConnectivityService); 
			NetworkInfo activeNetworkInfo = connectivityManager.ActiveNetworkInfo; 
			// No active network counts as offline, the same as a network that exists but is not
			// connected.
			return activeNetworkInfo != null && activeNetworkInfo.IsConnected; 
		} 
    }
}
