/*
 * Destroys its object on the first frame after `destroyTime` seconds have passed.
 */
using UnityEngine;

public class SM_destroyThisTimed : MonoBehaviour
{
	private float time;
    public float destroyTime = 5f;

    private void Start()
    {
        time = destroyTime;
    }
    
    private void Update()
    {
        time -= Time.deltaTime;
        if (time < 0)
            gameObject.DestroyEx();
    }
}
