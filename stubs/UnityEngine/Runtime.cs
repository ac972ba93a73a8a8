// Stand-in for Unity's Time, Input, Screen, Application (scene loads, persistentDataPath), SceneManager,
// Debug, Resources, PlayerPrefs (kept in a file in persistentDataPath) and WWW.EscapeURL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>
	/// Unity smooths deltaTime over recent frames; this stub just returns the current frame's
	/// deltaTime.
	/// </summary>
	public static class Time
	{
		public static float timeScale = 1f;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float smoothDeltaTime => deltaTime;
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		/// <summary>
		/// Unity measures real elapsed time since startup; here it only grows through Advance, so
		/// it stays put while nothing advances the clock.
		/// </summary>
		public static float realtimeSinceStartup => unscaledTime;
		public static int frameCount => Host.frameCount;

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			unscaledTime += dt;
			deltaTime = dt * timeScale;
			time += deltaTime;
		}

		internal static void Reset() { timeScale = 1f; time = 0; deltaTime = 0; unscaledTime = 0; unscaledDeltaTime = 0; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }
	public enum KeyCode { None, Escape, Return, Space, Backspace }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
	}

	/// <summary>Input values that the host sets.</summary>
	public static class Input
	{
		public static List<Touch> touches = new List<Touch>();
		public static Vector3 mousePosition;
		public static DeviceOrientation deviceOrientation = DeviceOrientation.LandscapeLeft;
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int i) => touches[i];
		/// <summary>
		/// Unity's GetKeyDown is true only in the frame the key went down; here it stays true for
		/// as long as the key is in keysDown, until the host clears the set.
		/// </summary>
		public static bool GetKeyDown(KeyCode k) => keysDown.Contains(k);
		/// <summary>
		/// Always false here, whatever the button, unlike Unity, which reports a press in the frame
		/// it happens.
		/// </summary>
		public static bool GetMouseButtonDown(int b) => false;
		internal static void Reset() { touches.Clear(); keysDown.Clear(); mousePosition = Vector3.zero; }
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class Application
	{
		static string dataPath;
		static string pendingLoad;
		public static string loadedLevelName { get; private set; } = "";
		public static readonly List<string> openedUrls = new List<string>();

		/// <summary>Host hook: called after each scene load with the scene's name, to fill it.</summary>
		public static event Action<string> sceneLoaded;

		/// <summary>From the GAME_DATA_PATH setting, else a folder under the user's home.</summary>
		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null)
					dataPath = Environment.GetEnvironmentVariable("GAME_DATA_PATH")
						?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "supermarket-game");
				Directory.CreateDirectory(dataPath);
				return dataPath;
			}
		}

		internal static void Reset(string path)
		{
			dataPath = path;
			pendingLoad = null;
			loadedLevelName = "";
			openedUrls.Clear();
		}

		// As in Unity, the old scene lives until the frame ends; then it is replaced.
		public static void LoadLevel(string name) { pendingLoad = name; }

		/// <summary>Host call: the first scene, loaded at once.</summary>
		public static void StartScene(string name) { pendingLoad = name; ProcessLoad(); }

		internal static void ProcessLoad()
		{
			if (pendingLoad == null) return;
			string name = pendingLoad;
			pendingLoad = null;
			foreach (var go in GameObject.all.ToArray())
				if (go && go.transform.parent == null && !go.keepOnLoad) go.DestroyNow();
			loadedLevelName = name;
			sceneLoaded?.Invoke(name);
		}

		public static void OpenURL(string url) { openedUrls.Add(url); Debug.Log("OpenURL " + url); }
		/// <summary>
		/// Unity closes the player here; this stub only logs.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); }
		public static bool isEditor => false;
		public static RuntimePlatform platform => RuntimePlatform.Android;
	}

	public enum RuntimePlatform { Android }

	public static class Debug
	{
		public static bool quiet;
		public static void Log(object m) { if (!quiet) Console.WriteLine(m); }
		public static void LogWarning(object m) { if (!quiet) Console.WriteLine("Warning: " + m); }
		public static void LogError(object m) { Console.Error.WriteLine("Error: " + m); }
	}

	public static class Resources
	{
		// Art is not here: a blank placeholder of the asked type, named by its path.
		public static Object Load(string path)
		{
			var go = new GameObject(Path.GetFileName(path), true);
			go.activeSelfFlag = false;
			go.keepOnLoad = true;
			return go;
		}
		public static Object Load(string path, Type type)
		{
			if (type == typeof(GameObject)) return Load(path);
			var o = (Object)Activator.CreateInstance(type);
			o.name = Path.GetFileName(path);
			return o;
		}
		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> prefs;
		static bool dirty;
		static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.json");

		static Dictionary<string, JsonElement> Prefs
		{
			get
			{
				if (prefs == null)
				{
					prefs = File.Exists(FilePath)
						? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
						: new Dictionary<string, JsonElement>();
				}
				return prefs;
			}
		}

		static void Set(string key, object value) { Prefs[key] = JsonSerializer.SerializeToElement(value); dirty = true; }

		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value);
		public static int GetInt(string key, int defaultValue = 0) =>
			Prefs.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number && v.TryGetInt32(out int i) ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) =>
			Prefs.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.Number ? v.GetSingle() : defaultValue;
		public static string GetString(string key, string defaultValue = "") =>
			Prefs.TryGetValue(key, out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : defaultValue;
		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static void DeleteKey(string key) { if (Prefs.Remove(key)) dirty = true; }
		public static void DeleteAll() { Prefs.Clear(); dirty = true; }
		public static void Save() { dirty = true; Flush(); }

		internal static void Flush()
		{
			if (!dirty || prefs == null) return;
			dirty = false;
			File.WriteAllText(FilePath, JsonSerializer.Serialize(prefs));
		}

		internal static void Reload() { prefs = null; dirty = false; }
	}

	public static class WWW
	{
		// Unity escapes as a form would: spaces become '+'.
		public static string EscapeURL(string s) => Uri.EscapeDataString(s).Replace("%20", "+");
	}

	public class GUISkin : Object { }
	public class Shader : Object
	{
		/// <summary>
		/// Unity returns null for a shader it cannot find; this stub always returns a new one with
		/// the asked name.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }
	public static class SceneManager
	{
		public static void LoadScene(string name) => Application.LoadLevel(name);
		public static Scene GetActiveScene() => new Scene { name = Application.loadedLevelName };
	}
}
