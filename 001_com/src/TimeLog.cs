/*
 * Stores start and end timestamps as Unix epoch values taken from local `DateTime.Now`, and checks
 * the current scene name.
 */
using System;

public class TimeLog
{
	public long startTime;
	public long endTime;

	public TimeLog(){}

	public void Start() {
		startTime = System.DateTime.Now.ToUnixEpoch();
	}

	public void End() {
		endTime = System.DateTime.Now.ToUnixEpoch();
	}

	public bool IsScene(string sceneName) {
		return SceneStack.GetCurrentScene() == sceneName;
	}
}
