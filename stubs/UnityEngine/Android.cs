// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject and, behind them, the game's Java activity
// (com.games.apps.main.MainPanelActivity.ctx: ads, sign-in, saved games, notifications) and the
// player activity's package manager. It records each call for the host to read, answers as a
// signed-out device unless a test signs it in, keeps what saveGameState sends per slot and answers
// loadGameState by sending onLoadGame to the Engine object, as the activity would. Its reward ad
// shows nothing and pays only when a test has marked the video watched.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AndroidActivity
{
	public static readonly List<(string method, object[] args)> calls = new List<(string, object[])>();
	public static bool signedIn;
	public static int interval = 3;
	public static int versionCode = 1;
	/// <summary>Host flag: the next reward video is watched to the end. Used up by one video.</summary>
	public static bool videoWatched;
	public static readonly Dictionary<string, string> savedGames = new Dictionary<string, string>();
	static readonly Dictionary<int, DateTime> notifications = new Dictionary<int, DateTime>();

	/// <summary>Added to the clock the notifications are timed by, so a host can let time pass.</summary>
	public static TimeSpan clockOffset = TimeSpan.Zero;

	/// <summary>Host hook: each call as it reaches the activity.</summary>
	public static event Action<string, object[]> called;

	public static void Reset()
	{
		calls.Clear(); savedGames.Clear(); notifications.Clear();
		signedIn = videoWatched = false; interval = 3; clockOffset = TimeSpan.Zero;
	}

	static DateTime Now => DateTime.Now + clockOffset;

	internal static object Call(string method, object[] args)
	{
		calls.Add((method, args));
		called?.Invoke(method, args);
		switch (method)
		{
			case "isLogin": return signedIn;
			case "getInterval": return interval;
			case "getPackageName": return "com.games.apps.main";
			case "saveGameState": savedGames[(string)args[0]] = args[1] as string; return null;
			case "loadGameState":
				savedGames.TryGetValue((string)args[0], out var data);
				GameObject.Find("Engine")?.SendMessage("onLoadGame", data ?? string.Empty);
				return null;
			case "showRewardAd":
				var engine = GameObject.Find("Engine");
				engine?.SendMessage("onAdcolonyAdOpened", "");
				engine?.SendMessage("onRewardRecieved", videoWatched ? "1" : "0");
				videoWatched = false;
				return null;
			case "setupNotification":
				notifications[Convert.ToInt32(args[3])] = Now.AddSeconds(Convert.ToDouble(args[2]));
				return null;
			case "cancleNotification": notifications.Remove(Convert.ToInt32(args[3])); return null;
			case "getCallBackOfNotification":
				int id = Convert.ToInt32(args[0]);
				// Seconds left until the notification is due; 0 once due or when none is set.
				return notifications.TryGetValue(id, out var due) ? Math.Max(0, (int)Math.Ceiling((due - Now).TotalSeconds)).ToString() : "0";
			default: return null;
		}
	}
}

public class AndroidJavaObject : IDisposable
{
	internal readonly string kind;
	internal AndroidJavaObject(string kind) { this.kind = kind; }
	public AndroidJavaObject(string className, params object[] args) { kind = className; }

	public void Call(string method, params object[] args) => Call<object>(method, args);
	public T Call<T>(string method, params object[] args)
	{
		if (kind == "packageManager" && method == "getPackageInfo") return (T)(object)new AndroidJavaObject("packageInfo");
		if (method == "getPackageManager") return (T)(object)new AndroidJavaObject("packageManager");
		object r = AndroidActivity.Call(method, args);
		return r == null ? default : (T)r;
	}
	public T Get<T>(string field) => field == "versionCode" ? (T)(object)AndroidActivity.versionCode : default;
	public T GetStatic<T>(string field) where T : class => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("activity") : null;
	public void Dispose() { }
}

public class AndroidJavaClass : AndroidJavaObject
{
	public AndroidJavaClass(string className) : base(className, new object[0]) { }
}
