/*
 * Adds rotVec3 degrees to the rotation every frame, so the spin speed depends on frame rate. It
 * can start at a random angle of up to 720 times each axis's step.
 */
using UnityEngine;

public class rotationLoop : MonoBehaviour {

	public Vector3 rotVec3;
	public bool randomStart = false;

	void Start () 
	{
		if(randomStart)
		{
			transform.localEulerAngles = new Vector3(
				Random.Range(0.0f, rotVec3.x * 720),
				Random.Range(0.0f, rotVec3.y * 720),
				Random.Range(0.0f, rotVec3.z * 720));
		}
	}
	
	void Update () {
		transform.localEulerAngles = transform.localEulerAngles + rotVec3;
	}
}
