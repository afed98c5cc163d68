/*
 * Tests drive the app's activities through the stubbed Android classes and read results back from
 * the WebView, the dialog on screen and the activity stack. Activity.Stack, AlertDialog.OnScreen
 * and AirplaneMode are static, so each test sees what earlier tests left there.
 */
using Android.App;
using Android.Net;
using Android.Webkit;
using Android.Widget;
using ELBERIO;
using Xunit;

public class AppTests
{
	static WebView Page (Activity activity) => activity.FindViewById<WebView> (Resource.Id.webview1);

	[Fact]
	public void MainScreenShowsTheBlog ()
	{
		ConnectivityManager.AirplaneMode = false;
		var page = Page (Activity.Start (typeof (MainActivity)));
		var settings = page.Settings;
		Assert.True (settings.JavaScriptEnabled && settings.DomStorageEnabled && settings.AllowFileAccess && settings.AppCacheEnabled);
		Assert.Equal (("http://newsblog.example", "/data/data/com.elberio.news/cache", CacheModes.Default), (page.Url, settings.AppCachePath, settings.CacheMode));
		ConnectivityManager.AirplaneMode = true;
		// With airplane mode on, ActiveNetworkInfo is null, so a newly started main screen is
		// expected to load cache-first.
		Assert.Equal (CacheModes.CacheElseNetwork, Page (Activity.Start (typeof (MainActivity))).Settings.CacheMode);
	}

	[Fact]
	public void LinksOpenInTheAppAndBackStepsBackThenAsksBeforeExit ()
	{
		var main = Activity.Start (typeof (MainActivity));
		var page = Page (main);
		page.Tap ("http://newsblog.example/a");
		Assert.Equal ("http://newsblog.example/a", page.Url);
		main.OnBackPressed ();
		Assert.Equal ("http://newsblog.example", page.Url);
		main.OnBackPressed ();
		var dialog = AlertDialog.OnScreen;
		Assert.Equal (("JALBEDOR-NEWS", "Are you sure to exit this App"), (dialog.Title, dialog.Message));
		// Button 1 is the one added by SetButton2, because SetButton inserts at the front.
		dialog.Press (1);
		Assert.Contains (main, Activity.Stack);
		main.OnBackPressed ();
		AlertDialog.OnScreen.Press (0);
		Assert.DoesNotContain (main, Activity.Stack);
	}

	[Fact]
	public void LaunchShowsTheSplashThenTheMainScreen ()
	{
		var splash = Launcher.Launch ();
		Assert.NotNull (splash.FindViewById<ImageView> (Resource.Id.imageView1));
		// Take blocks until an action is queued on the stub's UI queue, and the test thread then
		// runs it itself.
		Activity.UiThread.Take () ();
		Assert.Equal ("http://newsblog.example", Page ((MainActivity) Activity.Stack [^1]).Url);
		Assert.DoesNotContain (splash, Activity.Stack);
	}
}
