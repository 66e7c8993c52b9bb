/*
 * Creates one persistent GameObject named "QUARIZA", attaches the three connector components to it
 * and then initializes the Android bridge. RunCoroutine lets static code start coroutines on that
 * object.
 */
using System.Collections;
using UnityEngine;

namespace QUARIZA
{
  public class MonoConnect : MonoBehaviour {
    private static MonoConnect _connect;

    public static void Initialize() {
      GameObject go = new GameObject("QUARIZA");
      // Keeps the object, and the components attached to it, alive across scene loads.
      DontDestroyOnLoad(go);
      _connect = go.AddComponent<MonoConnect>();
      go.AddComponent<iOSConnect>();
      go.AddComponent<AndroidConnect>();
      AndroidConnect.Initialize();
    }

    /// <summary>
    /// Needs Initialize first, since _connect is null until then.
    /// </summary>
    public static void RunCoroutine(IEnumerator routine) {
      _connect.StartCoroutine(routine);
    }
  }
}
