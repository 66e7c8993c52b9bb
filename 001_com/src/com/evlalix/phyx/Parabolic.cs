using UnityEngine;

namespace com.evlalix.phyx
{
    /// <summary>
    /// Flies along an arc from where it was launched to the target, rising height above the straight
    /// line at the middle, in the duration given with the target (time when none is given). With
    /// velocityAsLookRotation it turns to face the way it flies.
    /// </summary>
    public class Parabolic : PhyxObj
    {
        public bool velocityAsLookRotation;
        public float height = 100f;
        public float time = 0.5f;

        protected override bool Step(Vector3 destination, float deltaTime)
        {
            float total = duration > 0f ? duration : time;
            float t = total > 0f ? Mathf.Clamp01(elapsed / total) : 1f;
            Vector3 p = Vector3.Lerp(start, destination, t);
            p.y += 4f * height * t * (1f - t);
            Vector3 v = p - transform.position;
            if (velocityAsLookRotation && v.sqrMagnitude > 0f)
            {
                transform.rotation = Quaternion.Euler(0f, 0f, Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg);
            }
            transform.position = p;
            return t >= 1f;
        }
    }
}
