/*
 * Moves the object each frame by the given speeds, in units per second, along either local or
 * world axes.
 */
using UnityEngine;

public class SM_moveThis : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY = 1;
    public float translationSpeedZ;
	public bool local = true;

    private void Update()
    {
		if (local)
        	transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime);

		// The `local` flag picks exactly one of the two branches.
		if (!local)
        	transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ) * Time.deltaTime, Space.World);
	}
}
