// Stand-in for the parts of Xamarin's Mono.Android that the app calls; its Main plays the phone.
using System.Collections.Concurrent;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Views;

namespace Android.Runtime
{
	static class ResourceIdManager
	{
		public static void UpdateIdValues ()
		{
		}
	}
}
namespace Android.Provider
{
	class Settings
	{
	}
}
namespace Android.OS
{
	public class Bundle
	{
	}
}
namespace Android.Content
{
	public class Context
	{
		public const string ConnectivityService = "connectivity";
	}
	public class DialogClickEventArgs : EventArgs
	{
	}
}
namespace Android.Content.PM
{
	public enum ConfigChanges
	{
		Orientation = 128, ScreenSize = 1024
	}
}
namespace Android.Views
{
	public class View
	{
		public string Name;
		public bool VerticalScrollBarEnabled, HorizontalScrollBarEnabled;
		public override string ToString () => Name;
	}
}
namespace Android.Widget
{
	public class ImageView : View
	{
	}
}
namespace Android.Net
{
	public class NetworkInfo
	{
		public bool IsConnected => NetworkInterface.GetIsNetworkAvailable ();
	}
	public class ConnectivityManager
	{
		public static bool AirplaneMode;
		public NetworkInfo ActiveNetworkInfo => AirplaneMode ? null : new NetworkInfo ();
	}
}
namespace Android.Webkit
{
	public enum CacheModes
	{
		Default, CacheElseNetwork
	}
	public class WebSettings
	{
		public bool AllowFileAccess, JavaScriptEnabled, DomStorageEnabled, AppCacheEnabled;
		public string AppCachePath;
		public CacheModes CacheMode;
		public void SetAppCachePath (string path) => AppCachePath = path;
		public void SetAppCacheEnabled (bool flag) => AppCacheEnabled = flag;
	}
	public class WebViewClient
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;
	}
	public class WebView : View
	{
		public WebSettings Settings = new ();
		List<string> history = new ();
		WebViewClient client;
		public string Url => history.LastOrDefault ();
		public void LoadUrl (string url) => history.Add (url);
		public bool CanGoBack () => history.Count > 1;
		public void GoBack () => history.RemoveAt (history.Count - 1);
		public void SetWebViewClient (WebViewClient client) => this.client = client;
		public void Tap (string link)
		{
			if (client?.ShouldOverrideUrlLoading (this, link) == false)
				LoadUrl (link);
		}
		public override string ToString () => $"{Name} {Url} {Settings.CacheMode}";
	}
}
namespace Android.App
{
	public class ActivityAttribute : Attribute
	{
		public string Label, Icon, Theme;
		public bool MainLauncher, NoHistory;
		public Content.PM.ConfigChanges ConfigurationChanges;
	}
	public class Activity : Context
	{
		public static List<Activity> Stack = new ();
		public static BlockingCollection<Action> UiThread = new ();
		public Dictionary<int, View> Views = new ();
		Type R (string kind) => GetType ().Assembly.GetTypes ().First (t => t.Name == "Resource").GetNestedType (kind);
		protected virtual void OnCreate (OS.Bundle savedInstanceState)
		{
		}
		public void SetContentView (int id)
		{
			// Only elements that carry an android:id become views here, each built from the stub
			// class named like the element, whereas Android inflates every element of the layout.
			foreach (var attribute in XElement.Load ($"{AppContext.BaseDirectory}Resources/layout/{R ("Layout").GetFields ().First (f => (int) f.GetValue (null) == id).Name}.axml").DescendantsAndSelf ().Attributes ("{http://schemas.android.com/apk/res/android}id"))
			{
				var view = (View) Activator.CreateInstance (typeof (View).Assembly.GetTypes ().First (t => t.Name == attribute.Parent.Name.LocalName));
				view.Name = attribute.Value.Substring (5);
				Views [(int) R ("Id").GetField (view.Name).GetValue (null)] = view;
			}
		}
		public T FindViewById<T> (int id) where T : View => Views.GetValueOrDefault (id) as T;
		public string PackageName => (string) XElement.Load (AppContext.BaseDirectory + "Properties/AndroidManifest.xml").Attribute ("package");
		/// <summary>
		/// The name is ignored and a ConnectivityManager always comes back, whereas Android returns
		/// the service registered under that name.
		/// </summary>
		public object GetSystemService (string name) => new Net.ConnectivityManager ();
		/// <summary>
		/// The action is always queued for Main's loop, while Android runs it at once when called
		/// on the UI thread.
		/// </summary>
		public void RunOnUiThread (Action action) => UiThread.Add (action);
		public static Activity Start (Type type)
		{
			var activity = (Activity) Activator.CreateInstance (type);
			Stack.Add (activity);
			// OnCreate runs synchronously inside Start, unlike Android, where startActivity
			// returns before the new activity is created.
			activity.OnCreate (null);
			return activity;
		}
		public void StartActivity (Type type)
		{
			Start (type);
			if (GetType ().GetCustomAttribute<ActivityAttribute> ().NoHistory)
				Finish ();
		}
		public void Finish () => Stack.Remove (this);
		public virtual void OnBackPressed () => Finish ();
		public override string ToString () => $"{GetType ().Name}: {string.Join (", ", Views.Values)} {AlertDialog.OnScreen}";
	}
	public class AlertDialog
	{
		public static AlertDialog OnScreen;
		public string Title, Message;
		public List<(string Text, EventHandler<DialogClickEventArgs> Click)> Buttons = new ();
		public class Builder
		{
			public Builder (Context context)
			{
			}
			public AlertDialog Create () => new AlertDialog ();
		}
		public void SetTitle (string title) => Title = title;
		/// <summary>
		/// The icon is ignored in this stub, while Android shows it in the dialog's title.
		/// </summary>
		public void SetIcon (int id)
		{
		}
		public void SetMessage (string message) => Message = message;
		public void SetButton (string text, EventHandler<DialogClickEventArgs> click) => Buttons.Insert (0, (text, click));
		public void SetButton2 (string text, EventHandler<DialogClickEventArgs> click) => Buttons.Add ((text, click));
		public void Show () => OnScreen = this;
		public void Press (int button)
		{
			OnScreen = null;
			Buttons [button].Click (this, new DialogClickEventArgs ());
		}
		public override string ToString () => $"| {Title}: {Message} [{Buttons [0].Text}] [{Buttons [1].Text}]";
	}
	public static class Launcher
	{
		public static Activity Launch () => Activity.Start (typeof (Launcher).Assembly.GetTypes ().First (t => t.GetCustomAttribute<ActivityAttribute> ()?.MainLauncher == true));
		static void Press (string line)
		{
			var top = Activity.Stack [^1];
			if (line == "back")
				top.OnBackPressed ();
			else if (line is "ok" or "cancel")
				AlertDialog.OnScreen?.Press (line == "ok" ? 0 : 1);
			else
				top.Views.Values.OfType<Webkit.WebView> ().FirstOrDefault ()?.Tap (line);
		}
		static void Main (string [] args)
		{
			Net.ConnectivityManager.AirplaneMode = args.Contains ("--offline");
			var ui = Activity.UiThread;
			Task.Run (() =>
			{
				while (Console.ReadLine () is string line)
					ui.Add (() => Press (line));
				ui.Add (null);
			});
			Action action = () => Launch ();
			do
			{
				action ();
				Console.WriteLine (Activity.Stack.LastOrDefault ()?.ToString () ?? "the app has closed");
			}
			while (Activity.Stack.Count > 0 && (action = ui.Take ()) != null);
		}
	}
}
