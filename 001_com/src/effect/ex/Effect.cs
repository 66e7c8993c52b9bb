using System;
using UnityEngine;

namespace effect.ex
{
    /// <summary>
    /// An effect object that an EffectPool hands out: Play runs it, Release hands it back to its
    /// pool (or destroys it when no pool made it).
    /// </summary>
    public abstract class Effect : MonoBehaviour
    {
        public string effectId;
        internal EffectPool pool;

        public abstract void Play(Action callback);

        public void Release()
        {
            if (pool != null)
            {
                pool.Put(this);
            }
            else
            {
                Destroy(gameObject);
            }
        }
    }
}
