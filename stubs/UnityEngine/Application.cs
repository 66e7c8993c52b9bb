// Stand-in for the Unity engine's static services: Application, Time, Screen, Input, SystemInfo,
// PlayerPrefs (kept in a file under Application.persistentDataPath), Resources (text assets read from
// files, settings assets filled from res/<name>.json, blank placeholders for the rest) and Debug (printed to the console).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public delegate void LogCallback(string condition, string stackTrace, LogType type);

	public static class Application
	{
		/// <summary>The project folder (the one holding Game.csproj), or GAME_DATA_PATH.</summary>
		public static string dataPath { get; set; } = Environment.GetEnvironmentVariable("GAME_DATA_PATH") ?? FindProjectFolder();
		/// <summary>Where PlayerPrefs and saved files go: GAME_PERSISTENT_DATA_PATH, else a folder under the temp folder.</summary>
		public static string persistentDataPath { get; set; } = Environment.GetEnvironmentVariable("GAME_PERSISTENT_DATA_PATH")
			?? Path.Combine(Path.GetTempPath(), "game-client-data");
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel { get; internal set; }
		/// <summary>The host is no device: a desktop player, so the device SDK bridges take their not-supported paths.</summary>
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		/// <summary>
		/// Always false, where Unity gives true inside its editor.
		/// </summary>
		public static bool isEditor { get { return false; } }
		/// <summary>
		/// Always true, where Unity gives false in the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
		public static bool runInBackground { get; set; }
		public static int targetFrameRate { get; set; } = -1;
		public static event LogCallback logMessageReceived;

		public static void LoadLevel(string name) { EngineLoop.RequestScene(name); }
		/// <summary>
		/// Only logs the address; Unity opens it in the system's browser.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		/// <summary>
		/// Only logs; Unity closes the player.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit"); }

		internal static void Logged(string condition, string stackTrace, LogType type) { logMessageReceived?.Invoke(condition, stackTrace, type); }

		static string FindProjectFolder()
		{
			for (DirectoryInfo d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
				if (File.Exists(Path.Combine(d.FullName, "Game.csproj"))) return d.FullName;
			return Directory.GetCurrentDirectory();
		}
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }

		internal static void Advance(float step)
		{
			frameCount++;
			unscaledDeltaTime = step;
			unscaledTime += step;
			deltaTime = step * timeScale;
			time += deltaTime;
		}
		internal static void Restart()
		{
			time = deltaTime = unscaledTime = unscaledDeltaTime = 0f;
			frameCount = 0;
			timeScale = 1f;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Width and height are fixed numbers the host may set, while Unity's are read-only and
		/// follow the window.
		/// </summary>
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
	}

	/// <summary>No device: nothing is pressed or touched unless the host sets it. The keys that go down,
	/// are held and come up stand for the next frame; the frame loop clears them after it.</summary>
	public static class Input
	{
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();
		public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();
		public static readonly List<Touch> touchList = new List<Touch>();
		public static Vector3 mousePosition { get; set; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKey(KeyCode key) { return keysDown.Contains(key) || keysHeld.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return keysUp.Contains(key); }
		internal static void EndFrame() { keysDown.Clear(); keysHeld.Clear(); keysUp.Clear(); }
	}

	public static class SystemInfo
	{
		/// <summary>
		/// Built from the machine name and settable by the host, where Unity's is read-only and
		/// comes from the device.
		/// </summary>
		public static string deviceUniqueIdentifier { get; set; } = "0000-" + Environment.MachineName.ToLowerInvariant();
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	/// <summary>Keeps the values in PlayerPrefs.txt under Application.persistentDataPath, written on Save.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath)) {
						string[] p = line.Split('\t');
						if (p.Length != 3) continue;
						string key = Unescape(p[0]), v = Unescape(p[2]);
						values[key] = p[1] == "i" ? int.Parse(v) : (object)v;
					}
				return values;
			}
		}
		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
		static string Unescape(string s)
		{
			var sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++) {
				if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
				char c = s[++i];
				sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return sb.ToString();
		}

		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value ?? ""; }
		public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is int i ? i : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { object v; return Values.TryGetValue(key, out v) && v is string s ? s : defaultValue; }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }
		/// <summary>
		/// Only this call writes the file, one line a key: the escaped key, a tab, i or s for int
		/// or string, a tab and the escaped value; Unity also saves the prefs when the application
		/// quits.
		/// </summary>
		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllLines(FilePath, Values.Select(p => Escape(p.Key) + "\t" + (p.Value is int ? "i" : "s") + "\t"
				+ Escape(p.Value.ToString())));
		}
	}

	/// <summary>Text assets are read from files under res/ of Application.dataPath; a prefab or a settings asset is a blank placeholder.</summary>
	public static partial class Resources
	{
		static readonly string[] textExtensions = { ".txt", ".json", ".bytes", ".csv", ".xml" };
		/// <summary>A settings asset is loaded once, as the engine keeps one object per asset; EngineLoop.Reset forgets them.</summary>
		internal static readonly Dictionary<string, ScriptableObject> assets = new Dictionary<string, ScriptableObject>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		/// <summary>
		/// Reads from res/ under dataPath rather than from Resources folders, and a settings asset
		/// with no file behind it is still made, where Unity gives null for a path that holds no
		/// asset.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			if (type == typeof(TextAsset) || type == typeof(Object)) {
				string root = Path.Combine(Application.dataPath, "res");
				string file = textExtensions.Select(e => Path.Combine(root, path + e)).FirstOrDefault(File.Exists);
				if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
				if (type == typeof(TextAsset)) return null;
			}
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract) {
				if (assets.TryGetValue(path, out ScriptableObject loaded) && type.IsInstanceOfType(loaded)) return loaded;
				ScriptableObject asset = ScriptableObject.CreateInstance(type);
				asset.name = name;
				// The asset's serialized fields come from res/<path>.json (field name -> value) where there is one.
				var data = Load(path, typeof(TextAsset)) as TextAsset;
				foreach (var value in data == null ? Enumerable.Empty<System.Text.Json.JsonProperty>() : System.Text.Json.JsonDocument.Parse(data.text).RootElement.EnumerateObject()) {
					FieldInfo field = type.GetField(value.Name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					field?.SetValue(asset, System.Text.Json.JsonSerializer.Deserialize(value.Value.GetRawText(), field.FieldType));
				}
				return assets[path] = asset;
			}
			GameObject prefab = EngineLoop.Prefab(path, type);
			return type == typeof(GameObject) || type == typeof(Object) ? prefab : prefab.GetComponent(type);
		}
		/// <summary>
		/// Frees nothing.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	public static class Debug
	{
		public static bool isDebugBuild { get; set; } = true;

		static void Write(LogType type, object message, string stackTrace = "")
		{
			string text = message == null ? "Null" : message.ToString();
			Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
			Application.Logged(text, stackTrace, type);
		}
		public static void Log(object message) { Write(LogType.Log, message); }
		/// <summary>
		/// The context object is ignored; Unity uses it to point at that object in the editor.
		/// </summary>
		public static void Log(object message, Object context) { Write(LogType.Log, message); }
		public static void LogWarning(object message) { Write(LogType.Warning, message); }
		public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
		public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
		public static void LogError(object message) { Write(LogType.Error, message); }
		public static void LogError(object message, Object context) { Write(LogType.Error, message); }
		public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
		public static void LogException(Exception exception)
		{
			string trace = exception.StackTrace ?? "";
			string where = trace.Split('\n')[0].Trim();
			Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message + (where.Length > 0 ? " (" + where + ")" : ""), trace);
		}
		public static void LogException(Exception exception, Object context) { LogException(exception); }
		/// <summary>
		/// Does nothing; Unity pauses the editor.
		/// </summary>
		public static void Break() { }
	}
}
