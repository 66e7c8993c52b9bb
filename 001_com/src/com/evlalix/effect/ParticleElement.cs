using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using valvanor.log;

namespace com.evlalix.effect
{
    /// <summary>
    /// A particle effect object: plays the ParticleSystems under it for its duration, then calls
    /// back and hides itself. A pooled element goes back to its pool on Release.
    /// </summary>
    public class ParticleElement : MonoBehaviour
    {
        public static readonly Loggerx log = LogManager.GetLogger(typeof(ParticleElement));
        /// <summary>
        /// Seconds the effect plays; 0 or less estimates it from the particle systems.
        /// </summary>
        public float duration;
        public bool ignoreTimeScale;
        public bool ignoreParentRotation;
        public object userObj;
        public ParticleElementPool pool;

        public Transform Trans
        {
            get { return transform; }
        }
        private Action callback;
        private Coroutine running;
        private Quaternion rotation = Quaternion.identity;

        public ParticleSystem[] GetSystems()
        {
            return GetComponentsInChildren<ParticleSystem>(true);
        }

        /// <summary>
        /// The longest duration among the systems; looping ones don't count.
        /// </summary>
        public float EstimateDuration()
        {
            float d = 0;
            foreach (ParticleSystem ps in GetSystems())
            {
                if (!ps.loop)
                {
                    d = Math.Max(d, ps.duration);
                }
            }
            return d;
        }

        public bool IsPlaying()
        {
            return running != null;
        }

        public void Play()
        {
            Play(null);
        }

        /// <summary>
        /// Plays from the start; the callback runs when the duration has passed.
        /// </summary>
        public void Play(Action callback)
        {
            Halt();
            this.callback = callback;
            gameObject.SetActive(true);
            foreach (ParticleSystem ps in GetSystems())
            {
                ps.Play();
            }
            float d = duration > 0 ? duration : EstimateDuration();
            running = StartCoroutine(Wait(d));
        }

        private IEnumerator Wait(float seconds)
        {
            // A play takes a frame at least, even one of no length: its callback never runs inside Play.
            float elapsed = 0;
            do
            {
                yield return null;
                elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
            } while (elapsed < seconds);
            running = null;
            End();
        }

        private void End()
        {
            foreach (ParticleSystem ps in GetSystems())
            {
                ps.Stop();
            }
            Action c = callback;
            callback = null;
            c.Call();
        }

        /// <summary>
        /// Ends the effect now, calling back.
        /// </summary>
        public void Skip()
        {
            Halt();
            End();
        }

        /// <summary>
        /// Ends the effect now without calling back.
        /// </summary>
        public void Stop()
        {
            Halt();
            callback = null;
            foreach (ParticleSystem ps in GetSystems())
            {
                ps.Stop();
            }
        }

        private void Halt()
        {
            if (running != null)
            {
                StopCoroutine(running);
                running = null;
            }
        }

        /// <summary>
        /// Stops and hands the element back to its pool, or destroys it when it has none.
        /// </summary>
        public void Release()
        {
            Stop();
            if (pool != null)
            {
                pool.Put(this);
            }
            else
            {
                Destroy(gameObject);
            }
        }

        public void SetRenderQueue(int queue)
        {
            foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material m in r.materials)
                {
                    m.renderQueue = queue;
                }
            }
        }

        public void SetRenderLayer(string layerName, int sortOrder)
        {
            foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
            {
                r.sortingLayerName = layerName;
                r.sortingOrder = sortOrder;
            }
        }

        public void SetSortOrder(int sortOrder)
        {
            foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
            {
                r.sortingOrder = sortOrder;
            }
        }

        public void SetScale(float scale)
        {
            transform.localScale = Vector3.one * scale;
        }

        /// <summary>
        /// Mirrors the element on X.
        /// </summary>
        public void FlipX(bool flip)
        {
            Vector3 s = transform.localScale;
            s.x = Math.Abs(s.x) * (flip ? -1 : 1);
            transform.localScale = s;
        }

        public List<Transform> GetChildren()
        {
            List<Transform> list = new List<Transform>();
            foreach (Transform t in transform)
            {
                list.Add(t);
            }
            return list;
        }

        void LateUpdate()
        {
            if (ignoreParentRotation)
            {
                transform.rotation = rotation;
            }
        }
    }
}
