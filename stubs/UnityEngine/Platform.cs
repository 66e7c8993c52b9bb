// Stand-in for the Unity engine's device bridges (Android's Java objects, the full-screen movie player,
// the immediate-mode GUI): there is no device, so calls answer blank values and nothing is shown.

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { this.className = className; }
		public string className { get; }
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return Blank<T>(methodName); }
		public T CallStatic<T>(string methodName, params object[] args) { return Blank<T>(methodName); }
		public T GetStatic<T>(string fieldName) { return Blank<T>(fieldName); }
		// No Java side answers here: a Java object asked for is a blank one, any other value its default.
		static T Blank<T>(string name) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name) : default(T); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			Debug.Log("PlayFullScreenMovie " + path);
			return true;
		}
	}

	public sealed class GUISkin : ScriptableObject
	{
		public Font font { get; set; }
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; } = new GUISkin();
	}

	public static class GUILayout
	{
		public static void BeginHorizontal(params object[] options) { }
		public static void EndHorizontal() { }
		public static void Label(string text, params object[] options) { }
		public static bool Button(string text, params object[] options) { return false; }
	}
}
