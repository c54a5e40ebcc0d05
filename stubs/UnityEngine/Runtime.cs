// Stand-in for the Unity engine: time, input, screen, application, prefs, the debug log and scene loading.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime, fixedDeltaTime = 0.02f, timeScale = 1;
		public static int frameCount;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Ended }
	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>What the player does in this frame, set by the host or a test before the frame runs.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount => touches.Length;
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		public static void Press(string button) { if (held.Add(button)) down.Add(button); }
		public static void Release(string button) { if (held.Remove(button)) up.Add(button); }
		internal static void EndFrame() { down.Clear(); up.Clear(); touches = new Touch[0]; }

		public static bool GetButtonDown(string name) => down.Contains(name);
		public static bool GetButtonUp(string name) => up.Contains(name);
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetKeyUp(KeyCode key) => up.Contains(key.ToString());
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Screen
	{
		/// <summary>
		/// Fixed sizes, unlike Unity, which reports the real screen's resolution.
		/// </summary>
		public static int width = 1280, height = 800, sleepTimeout;
	}

	public enum RuntimePlatform { Android }
	public static class Application
	{
		/// <summary>
		/// Always Android here, unlike Unity, which reports the platform actually running.
		/// </summary>
		public static RuntimePlatform platform => RuntimePlatform.Android;
		public static void LoadLevel(string name) => Engine.RequestLoad(name);
		public static void OpenURL(string url) => Engine.Say("Application.OpenURL " + url + " (no network here)");
		public static void Quit() => Engine.Say("Application.Quit");
	}

	public enum AndroidActivityIndicatorStyle { Large }
	public static class Handheld
	{
		/// <summary>
		/// The style is ignored here; Unity uses it for the next StartActivityIndicator.
		/// </summary>
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() => Engine.Say("Handheld activity indicator shown");
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Say(message?.ToString());
		public static void LogError(object message) => Engine.Say("Error: " + message);
	}

	/// <summary>Kept in memory; where <see cref="file"/> is set, also in that plain text file, one "key type value" a line.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string path;

		public static string file
		{
			get => path;
			set
			{
				path = value;
				values.Clear();
				if (!File.Exists(path)) return;
				foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
					values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2]) : parts[2];
			}
		}

		public static IEnumerable<string> Lines => values.Select(v => $"{v.Key}\t{(v.Value is int ? "int" : "string")}\t{v.Value}");
		static void Save() { if (path != null) File.WriteAllLines(path, Lines); }

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		/// <summary>
		/// Each set rewrites the whole file at once when file is set, whereas Unity keeps changes
		/// in memory until PlayerPrefs.Save or quitting.
		/// </summary>
		public static void SetInt(string key, int value) { values[key] = value; Save(); }
		public static void SetString(string key, string value) { values[key] = value; Save(); }
		public static void DeleteAll() { values.Clear(); Save(); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		public static void LoadScene(string name) => Engine.RequestLoad(name);
		public static void LoadScene(int index) => Engine.RequestLoad(index);
		public static Scene GetActiveScene() => new Scene { name = Engine.Scenes[Engine.sceneIndex].name, buildIndex = Engine.sceneIndex };
	}
}

namespace UnityEngine.Advertisements
{
	/// <summary>Stand-in for the Unity Ads service: it shows no ad and says so.</summary>
	public static class Advertisement
	{
		public static void Initialize(string gameId, bool testMode) => Engine.Say($"Advertisement.Initialize {gameId} (stand-in: no ads are served)");
		public static void Show() => Engine.Say("Advertisement.Show (stand-in: no ad shown)");
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }
	public class Slider : Behaviour { public float value; }
}
