/*
 * Sets the default clip's playback speed once, to a random value between `minSpeed` and
 * `maxSpeed`.
 */
using System;
using UnityEngine;

public class SM_animSpeedRandomizer : MonoBehaviour
{
    public float minSpeed = 0.7f;
    public float maxSpeed = 1.5f;

    private void Start()
    {
		var animation = GetComponent<Animation>();
        animation[animation.clip.name].speed = UnityEngine.Random.Range(minSpeed, maxSpeed);
    }
}
