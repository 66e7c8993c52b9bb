using UnityEngine;

namespace com.evlalix.phyx
{
    /// <summary>
    /// Flies in a straight line at speed (units a second), or so as to arrive in the duration given
    /// with the target.
    /// </summary>
    public class Linear : PhyxObj
    {
        public float speed = 1f;

        protected override bool Step(Vector3 destination, float deltaTime)
        {
            Vector3 p = transform.position;
            float distance = Vector3.Distance(p, destination);
            float step = duration > 0f ? Vector3.Distance(start, destination) * deltaTime / duration : speed * deltaTime;
            if (step >= distance)
            {
                transform.position = destination;
                return true;
            }
            transform.position = p + (destination - p) * (step / distance);
            return false;
        }
    }
}
