/*
 * Rotates the object by the given degrees per second, in local or world space. The default of 90
 * on X gives a quarter turn per second.
 */
using UnityEngine;

public class SM_rotateThis : MonoBehaviour
{
    public float rotationSpeedX = 90;
    public float rotationSpeedY;
    public float rotationSpeedZ;
	public bool local = true;

    private void Update()
    {
		if (local)
        	transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);

		if (!local)
        	transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime, Space.World);
	}
}
