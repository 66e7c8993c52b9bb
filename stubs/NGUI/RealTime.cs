// Stand-in for NGUI's RealTime: the time and frame step that Time.timeScale does not slow down,
// taken from the engine stand-in's unscaled clock.
using UnityEngine;

public class RealTime : MonoBehaviour
{
	public static float time { get { return Time.unscaledTime; } }
	public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
