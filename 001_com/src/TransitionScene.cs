/*
 * Starts loading the scene named by the static nextScene when the object starts.
 */
using UnityEngine;

public class TransitionScene : MonoBehaviour {

	public static string nextScene = "city";

	void Start ()
	{
		SceneLoader.Load(nextScene, false, null);
	}
}
