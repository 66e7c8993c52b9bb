// The start: does the engine's part and no more. It registers each scene of SceneId with the scene's class
// (looked up by name in the Game assembly), creates with the first scene the objects that live across
// scenes, points the platform setting and the network layer at the server stand-in, loads the first scene and runs frames until
// the target scene is reached or the (game) time is up, printing the log and the scenes reached. Frames keep
// to the wall clock, so the server's answers arrive in game time as on a device; --pace off runs them flat out.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace GameStart
{
	public class Start
	{
		/// <summary>Scene name and the class of its root object; null where the sources have no class for it.</summary>
		public static readonly string[,] Scenes = {
			{ "logo", null },
			{ "splash", "SplashScene" },
			{ "download", "DownloadScene" },
			{ "login", "LoginScene" },
			{ "grade", "GradeScene" },
			{ "city", "CityScene" },
			{ "explore_map", "ExploreMapScene" },
			{ "explore", "ExploreScene" },
			{ "dungeon_list", null },
			{ "dungeon", null },
			{ "battle", "BattleScene" },
			{ "conquest", null },
			{ "transition", "TransitionScene" },
			{ "portal", "PortalScene" },
			{ "colosseum", "ColosseumScene" },
			{ "tower", "TowerScene" },
			{ "den", "DenScene" },
		};

		/// <summary>The objects that live across scenes, made with the first scene under the kept root "singleton" that the code looks up.</summary>
		public static readonly string[] CrossScene = {
			"Initializer", "valvanor.threading.Threading", "input.ex.InputPoller", "com.evlalix.network.LzServer", "SceneLoader", "PopupManager", "SpinePool", "HeroSkelPool", "TrackEventSender", "Notice", "DailyRewardChecker",
		};

		/// <summary>The objects of a scene, besides its root, that its code finds by type (made before the root).</summary>
		public static readonly Dictionary<string, string[]> SceneObjects = new Dictionary<string, string[]> {
			{ "city", new[] { "TopMenu" } },
			{ "explore_map", new[] { "TopMenu" } },
			{ "explore", new[] { "TopMenu", "ExploreSceneConfig" } },
			{ "portal", new[] { "TopMenu", "SpotInfoView" } },
			{ "battle", new[] { "BattleObjManager", "BattleEffectManager", "BattleSceneConfig" } },
		};

		public string server = "http://127.0.0.1:5080";
		public string firstScene = "splash";
		public string targetScene;
		public float seconds = 60f;
		/// <summary>Whether the device has signed in as a guest before (as on a player's earlier run), so the login scene logs in without a touch.</summary>
		public bool guest;

		/// <summary>The server as the client's address settings take it, "host:port:sslport"; sslport 0 sends the ssl calls to the plain port.</summary>
		string Address { get { var uri = new Uri(server); return uri.Host + ":" + uri.Port + ":0"; } }

		/// <summary>The classes not in the build yet that the run needed, by name; the run stops at the first.</summary>
		public readonly List<string> missing = new List<string>();
		Func<bool> timeUp;

		public static int Main(string[] args)
		{
			var start = new Start();
			EngineLoop.pace = true;
			for (int i = 0; i + 1 < args.Length; i += 2) {
				switch (args[i]) {
					case "--server": start.server = args[i + 1]; break;
					case "--scene": start.firstScene = args[i + 1]; break;
					case "--until": start.targetScene = args[i + 1]; break;
					case "--seconds": start.seconds = float.Parse(args[i + 1], System.Globalization.CultureInfo.InvariantCulture); break;
					case "--data": Application.persistentDataPath = args[i + 1]; break;
					case "--pace": EngineLoop.pace = args[i + 1] != "off"; break;
					case "--guest": start.guest = args[i + 1] != "off"; break;
					default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
				}
			}
			if (args.Length % 2 != 0) {
				Console.Error.WriteLine("usage: start [--server URL] [--scene FIRST] [--until SCENE] [--seconds N] [--data DIR] [--pace on|off] [--guest on|off]");
				return 2;
			}
			bool reached = start.Run();
			Console.WriteLine("scenes reached: " + string.Join(" -> ", EngineLoop.scenesLoaded));
			if (start.missing.Count > 0) Console.WriteLine("not in the build yet: " + string.Join(", ", start.missing));
			if (start.targetScene != null) Console.WriteLine(reached ? "reached " + start.targetScene : "did not reach " + start.targetScene);
			return start.targetScene == null || reached ? 0 : 1;
		}

		/// <summary>Loads the first scene and runs frames; returns whether the target scene was reached.</summary>
		public bool Run()
		{
			// The CDN files come from the server stand-in too, unless the CDN setting names another place.
			if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("CDN"))) Environment.SetEnvironmentVariable("CDN", server);
			EngineLoop.Reset();
			Resources.Load<QUARIZA.Setting>(QUARIZA.Setting.AssetName).Host = Address;
			// Flat out, frames outrun the server's answers, which take wall-clock time: the run's time is then the wall clock's.
			int frames = EngineLoop.pace ? (int)Math.Ceiling(seconds / EngineLoop.frameStep) : int.MaxValue;
			var wall = System.Diagnostics.Stopwatch.StartNew();
			timeUp = () => !EngineLoop.pace && wall.Elapsed.TotalSeconds > seconds;
			if (guest && !SignUpGuest(frames)) return false;
			for (int i = 0; i < Scenes.GetLength(0); i++) {
				string name = Scenes[i, 0], className = Scenes[i, 1];
				EngineLoop.RegisterScene(name, () => BuildScene(name, className));
			}
			EngineLoop.LoadScene(firstScene);
			return EngineLoop.RunFrames(frames, () => missing.Count > 0 || Application.loadedLevelName == targetScene || timeUp())
				&& Application.loadedLevelName == targetScene;
		}

		/// <summary>Signs up on the platform as a guest unless the data folder keeps an account; the access token it keeps is the account the login scene finds.</summary>
		bool SignUpGuest(int frames)
		{
			// The token is kept under the key of the zone that the Initializer sets (in a debug build), and read as the platform initializes.
			QUARIZA.Setting.Zone = BuildConfig.ZONE;
			if (!QUARIZA.Core.IsInitialized) QUARIZA.Core.Initialize(null);
			if (QUARIZA.Core.HasAccount) return true;
			QUARIZA.Result? done = null;
			QUARIZA.Core.Prepare(prepared => QUARIZA.Core.Signup("GUEST", true, r => done = r));
			EngineLoop.RunFrames(frames, () => done != null || timeUp());
			Console.WriteLine("guest sign-up: " + (done == null ? "no answer" : done.Value.status + " " + done.Value.message));
			return QUARIZA.Core.HasAccount;
		}

		public void BuildScene(string name, string className)
		{
			if (className == null) {
				Console.WriteLine("scene '" + name + "': the sources have no class for it");
				missing.Add("(scene " + name + ")");
				return;
			}
			Type type = Find(className);
			// A restart (Initializer.Dispose) drops the Initializer and the network layer and loads "download": those are made again.
			Type[] crossTypes = CrossScene.Select(Find).Where(t => t == null || UnityEngine.Object.FindObjectOfType(t) == null
				|| t == typeof(com.evlalix.network.LzServer) && com.evlalix.network.Net.Instance == null).ToArray();
			if (missing.Count > 0) return;
			if (crossTypes.Contains(typeof(Initializer)) && GameObject.Find("singleton") != null) {
				// Dispose also cleared the event listeners: the kept objects register theirs again, as on a fresh load.
				foreach (Type kept in CrossScene.Select(Find).Except(crossTypes).Where(t => t.GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) != null)) {
					GameObject go = ((Component)UnityEngine.Object.FindObjectOfType(kept)).gameObject;
					go.SetActive(false);
					go.SetActive(true);
				}
			}
			var root = GameObject.Find("singleton") ?? new GameObject("singleton");
			UnityEngine.Object.DontDestroyOnLoad(root);
			foreach (Type crossType in crossTypes) {
				Component made = EngineLoop.CreatePlaceholder(crossType.Name, crossType, root.transform);
				MethodInfo setAddress = crossType.GetMethod("SetAddress", new[] { typeof(string) });
				if (setAddress != null) setAddress.Invoke(made, new object[] { Address });
			}
			var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
			camera.GetComponent<Camera>().orthographic = true;
			var parts = (SceneObjects.ContainsKey(name) ? SceneObjects[name] : new string[0]).Select(part => EngineLoop.CreatePlaceholder(part, Find(part))).ToList();
			Component scene = EngineLoop.CreatePlaceholder(className, type);
			// The scene's fields of a part's type hold the part the scene holds (its top menu), not a blank copy.
			foreach (FieldInfo f in type.GetFields()) {
				Component part = parts.FirstOrDefault(p => p.GetType() == f.FieldType);
				if (part == null) continue;
				if (f.GetValue(scene) is Component blank && blank != part) UnityEngine.Object.DestroyImmediate(blank.gameObject);
				f.SetValue(scene, part);
			}
		}

		Type Find(string fullName)
		{
			Type type = typeof(UnityEngine.Object).Assembly.GetType(fullName);
			if (type == null && !missing.Contains(fullName)) missing.Add(fullName);
			return type;
		}
	}
}
