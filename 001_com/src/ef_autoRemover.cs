/*
 * Destroys its game object removeTime seconds after Start (three seconds by default).
 */
using UnityEngine;

public class ef_autoRemover : MonoBehaviour {

	public float removeTime = 3.0f;

	void Start () {
		Invoke ("remove", this.removeTime);
	}

	void remove(){
		GameObject.Destroy(this.gameObject);
	}
}
