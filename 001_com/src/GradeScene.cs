/*
 * Waits duration seconds, 3 by default, on a timer attached to this object, then loads the login
 * scene.
 */
using UnityEngine;
using valvanor.util;

public class GradeScene : MonoBehaviour {
	public float duration = 3;

	private void Start () {
		TimerControl timer = TimerControl.CreateTimer (this.gameObject, ChangeScene, duration, false);
		timer.Begin();
	}
	
	private void ChangeScene() {
		Application.LoadLevel ("login");
	}
}
