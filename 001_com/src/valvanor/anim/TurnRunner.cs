using UnityEngine;

namespace valvanor.anim
{
    /// <summary>
    /// Runs the coroutines of steps that are not components themselves; it lives across scenes.
    /// </summary>
    public class TurnRunner : MonoBehaviour
    {
        private static TurnRunner runner;

        public static bool Exists()
        {
            return runner != null;
        }

        public static TurnRunner Get()
        {
            if (runner == null)
            {
                GameObject o = new GameObject("TurnRunner");
                DontDestroyOnLoad(o);
                runner = o.AddComponent<TurnRunner>();
            }
            return runner;
        }
    }
}
