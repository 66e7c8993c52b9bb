using System;

using UnityEngine;

public class BackgroundParallax : MonoBehaviour
{
    [Serializable]
    public class Background : ICloneable
    {
        // This lets the transform to be choosen in the inspector
        public Transform trans;

        // The scale to control how fast the background will scroll
        public float scale;

        /// <summary>
        /// This is a shallow copy: the clone shares the same Transform.
        /// </summary>
        public System.Object Clone()
        {
            return new Background
            {
                trans = this.trans,
                scale = this.scale
            };
        }
    }

    // The background that is changeable in the inspector
    public Background[] background = new Background[0];

    // This handles the parallax scale
    public float parallaxScale;

    // The scale that controls the smoothness
    public float smoothing;

    // The transform of the camera
    public Transform cam;

    // This is the initial camera position
    private Vector3 initialCamPos;

    // This is the initial positions of the backgrounds
    private Vector3[] bgInitialPos;

	public Transform rotateCam;
	public float rotateScale = 1f;
	private float rotateY = 0f;

   // Use this for initialization
    void Start ()
    {
        // Set the initial camera position
        this.initialCamPos = this.cam.localPosition;

        // Set the length of the initial background positions to the lenght of the background array
        this.bgInitialPos = new Vector3[this.background.Length];

        // Fill each array position with the proper data
        for (int i = 0; i < this.bgInitialPos.Length; i++)
        {
            // Each layer needs a Transform assigned, or Start fails here.
            this.bgInitialPos[i] = this.background[i].trans.localPosition;
        }
    }
	
	// Update is called once per frame
	void Update ()
	{
        // Calculate the parallax distance
        float parallaxX = (this.initialCamPos.x - this.cam.localPosition.x) * this.parallaxScale;
        // The layers move opposite to the camera. E.g. camera x moves +2 with parallaxScale 0.5
        // and layer scale 2: the layer shifts -2.
        float parallaxY = (this.initialCamPos.y - this.cam.localPosition.y) * this.parallaxScale;

        // Set the target x position which the background will be
        for (int i = 0; i < background.Length; i++)
        {
            Transform tr = this.background[i].trans;
            float targetX = this.bgInitialPos[i].x + parallaxX * background[i].scale;
            float targetY = this.bgInitialPos[i].y + parallaxY * background[i].scale;
            // Z is kept from the start position, so layer depth order never changes. The smoothing
            // field is not used.
            Vector3 newLayerPos = new Vector3(targetX, targetY, this.bgInitialPos[i].z);
            
            tr.localPosition = newLayerPos;
        }

		if( rotateCam != null )
		{
			// Yaw follows only the horizontal parallax, in degrees per unit scaled by rotateScale.
			rotateY = parallaxX*rotateScale;
			rotateCam.localRotation = Quaternion.AngleAxis(rotateY, Vector3.up);
		}
    }

    /// <summary>
    /// Matched by reference; returns null when no layer uses t.
    /// </summary>
    public Background GetBackground(Transform t)
    {
        foreach (var b in this.background)
        {
            if (b.trans == t) return b;
        }
        return null;
    }
}
