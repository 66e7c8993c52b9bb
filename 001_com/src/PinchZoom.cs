using UnityEngine;

[RequireComponent(typeof(Camera))]
public class PinchZoom : UnityEngine.MonoBehaviour 
{
    Camera cam;
    public float perspectiveZoomSpeed = 0.5f;
    public float orthoZoomSpeed = 0.2f;        // The rate of change of the orthographic size in orthographic mode.
    /// <summary>
    /// min and max bound the field of view in perspective mode and the size in orthographic mode;
    /// the defaults suit a field of view.
    /// </summary>
    public float min = 40;
    public float max = 70;
    // Use this for initialization
    void Start() 
    {
        cam = GetComponent<Camera>();
    }

    // Update is called once per frame
    void Update() 
    {
        // Only exactly two touches count, and a disabled camera ignores the gesture.
        if (Input.touchCount == 2 && cam.enabled)
        {
            // Store both touches.
            Touch t1 = Input.GetTouch(0);
            Touch t2 = Input.GetTouch(1);

            // Find the position in the previous frame of each touch.
            Vector2 t1PrevPos = t1.position - t1.deltaPosition;
            Vector2 t2PrevPos = t2.position - t2.deltaPosition;

            // Find the magnitude of the vector (the distance) between the touches in each frame.
            float prevMag = (t1PrevPos - t2PrevPos).magnitude;
            float mag = (t1.position - t2.position).magnitude;

            // Find the difference in the distances between each frame.
            float deltaMagnitudeDiff = prevMag - mag;

            // If the camera is orthographic...
            if (cam.orthographic)
            {
                // ... change the orthographic size based on the change in distance between the touches.
                cam.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed;
                // Keep the orthographic size within the min/max range.
                cam.orthographicSize = Mathf.Clamp(cam.orthographicSize, min, max);
            }
            else {
                cam.fieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed;
                cam.fieldOfView = Mathf.Clamp(cam.fieldOfView, min, max);
            }
        }
    }
}
