/*
 * Turns the object once, when it starts, by a random angle on each axis, drawn between minus and
 * plus that axis's maximum.
 */
using UnityEngine;

public class SM_randomRotation : MonoBehaviour
{
    public float rotationMaxX;
    public float rotationMaxZ;
    public float rotationMaxY = 360;

    void Start()
    {
        float x = Random.Range(-rotationMaxX, rotationMaxX);
        float y = Random.Range(-rotationMaxY, rotationMaxY);
        float z = Random.Range(-rotationMaxZ, rotationMaxZ);
        // Adds to the current local rotation in degrees rather than replacing it.
        transform.Rotate(x, y, z);
    }

}
