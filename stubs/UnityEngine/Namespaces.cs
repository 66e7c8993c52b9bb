// Stand-in for the Unity engine's smaller namespaces that the code imports: UnityEngine.UI (Text),
// UnityEngine.SceneManagement (scenes loaded by name through EngineLoop), UnityEngine.CrashLog (the crash
// reporter, which reports nothing here), and UnityEngine.Events, .EventSystems, .Sprites,
// .SocialPlatforms and .Assertions, of which the code imports the namespace and uses nothing.
using System;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { EngineLoop.RequestScene(sceneName); }
		public static Scene GetActiveScene() { return new Scene { name = Application.loadedLevelName }; }
	}
}

namespace UnityEngine.CrashLog
{
	public static class CrashReporting
	{
		public static void Init(string appID, string version = "", string userID = "") { Debug.Log("CrashReporting.Init " + appID); }
	}
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.Sprites
{
	public static class DataUtility { }
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser { }
}

namespace UnityEngine.Assertions
{
	public class AssertionException : Exception
	{
		public AssertionException(string message) : base(message) { }
	}
}
