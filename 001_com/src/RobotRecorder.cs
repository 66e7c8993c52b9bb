/*
 * Destroys its recording alarm object and then its own game object as soon as Start runs.
 */
using UnityEngine;
using System.Collections.Generic;
using input.ex;
using valvanor.asset;

public class RobotRecorder : MonoBehaviour {
	public const string RECORDING_DIR = "Assets/robot/";
	public GameObject recordingAlarm;
	public string id = "rec";
	List<Robot.Row> clicks = new List<Robot.Row>();
	bool recording;
	public string[] anytime;

	private void Start() {
		recordingAlarm.DestroyEx();
		gameObject.DestroyEx();
	} 
}
