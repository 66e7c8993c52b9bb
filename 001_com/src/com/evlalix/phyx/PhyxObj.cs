using System;
using UnityEngine;

namespace com.evlalix.phyx
{
    /// <summary>
    /// A body that flies to a target collider on its own, one step a frame, once launched; it calls
    /// back when it reaches the target (the target's collider holds it, or it is at the target's
    /// position). With no target it has arrived at once.
    /// </summary>
    public abstract class PhyxObj : MonoBehaviour
    {
        protected Collider2D target;
        protected float duration;
        protected Vector3 start;
        protected float elapsed;
        private Action onArrive;
        private bool flying;

        /// <summary>duration is the flight's length in seconds; 0 or less lets the body's own speed decide.</summary>
        public void SetTarget(Collider2D target, float duration)
        {
            this.target = target;
            this.duration = duration;
        }

        public bool IsFlying()
        {
            return flying;
        }

        public void Launch(Action onArrive)
        {
            this.onArrive = onArrive;
            start = transform.position;
            elapsed = 0f;
            flying = true;
            if (target == null)
            {
                Arrive();
            }
        }

        /// <summary>Puts the body at the target and ends the flight, calling back.</summary>
        public void Land()
        {
            if (!flying)
            {
                return;
            }
            if (target != null)
            {
                transform.position = GetTargetPosition();
            }
            Arrive();
        }

        /// <summary>Ends the flight where the body is, without calling back.</summary>
        public void Halt()
        {
            flying = false;
            onArrive = null;
        }

        protected Vector3 GetTargetPosition()
        {
            Vector3 p = target.transform.position;
            return new Vector3(p.x, p.y, start.z);
        }

        void Update()
        {
            if (!flying)
            {
                return;
            }
            if (target == null)
            {
                Arrive();
                return;
            }
            elapsed += Time.deltaTime;
            bool reached = Step(GetTargetPosition(), Time.deltaTime);
            if (reached || target.OverlapPoint(transform.position))
            {
                Arrive();
            }
        }

        /// <summary>Moves one frame toward the destination; true once there.</summary>
        protected abstract bool Step(Vector3 destination, float deltaTime);

        private void Arrive()
        {
            flying = false;
            Action a = onArrive;
            onArrive = null;
            a.Call();
        }
    }
}
