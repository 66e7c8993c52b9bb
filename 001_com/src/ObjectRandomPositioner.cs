/*
 * On Awake, moves each assigned transform to a random local position inside the min–max box,
 * drawing each axis separately.
 */
using UnityEngine;

public class ObjectRandomPositioner : MonoBehaviour
{
	public Vector3 min;
	public Vector3 max;
	public Transform[] objects;
	void Awake() {
		objects.ForEachEx(t=>{
			float x = Random.Range(min.x, max.x);
			float y = Random.Range(min.y, max.y);
			float z = Random.Range(min.z, max.z);
			Vector3 p = new Vector3(x,y,z);
			t.localPosition = p;
		});
	}
}
