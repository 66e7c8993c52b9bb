/*
 * On every LateUpdate, sets the local rotation to the main camera's rotation plus the rotation
 * captured at Start, so the object keeps facing the camera.
 */
using UnityEngine;

public class Billboard : MonoBehaviour {
	private Vector3 startRot;
	void Start () {
		this.startRot = transform.localEulerAngles;
	}
	void LateUpdate () {
		transform.localEulerAngles = Camera.main.transform.eulerAngles + startRot;
	}
}
