using System;
using UnityEngine;

namespace com.evlalix.effect
{
    /// <summary>
    /// A particle effect placed in a screen: it loads its prefab (by CDN URL) or uses the element
    /// under it, and plays it in the world or over the UI.
    /// </summary>
    public class ParticleLoader : MonoBehaviour
    {
        /// <summary>
        /// The render queue the UI is drawn at; an effect over the UI is drawn above it.
        /// </summary>
        public const int UI_RENDER_QUEUE = 3000;
        /// <summary>The prefab's CDN URL; empty when the element is under the loader.</summary>
        public string asset;
        public ParticleElement element;
        public int depth;

        private ParticleElement GetElement()
        {
            if (element == null)
            {
                element = GetComponentInChildren<ParticleElement>(true);
            }
            if (element == null && !string.IsNullOrEmpty(asset))
            {
                Cdn.Cache.GetAsset<GameObject>(asset, o =>
                {
                    if (o != null)
                    {
                        GameObject copy = Instantiate(o);
                        copy.transform.parent = transform;
                        copy.transform.localPosition = Vector3.zero;
                        element = copy.GetComponentEx<ParticleElement>();
                    }
                });
            }
            if (element == null)
            {
                element = gameObject.AddComponent<ParticleElement>();
            }
            return element;
        }

        public bool IsPlaying()
        {
            return element != null && element.IsPlaying();
        }

        public void Play()
        {
            Play(null);
        }

        public void Play(Action callback)
        {
            gameObject.SetActive(true);
            GetElement().Play(callback);
        }

        public void PlayUI()
        {
            PlayUI(depth, null);
        }

        public void PlayUI(Action callback)
        {
            PlayUI(depth, callback);
        }

        /// <summary>
        /// Plays over the UI, the depth above the UI's render queue.
        /// </summary>
        public void PlayUI(int depth, Action callback = null)
        {
            gameObject.SetActive(true);
            ParticleElement e = GetElement();
            e.SetRenderQueue(UI_RENDER_QUEUE + depth);
            e.Play(callback);
        }

        /// <summary>
        /// Plays in front of the renderer: on its sorting layer and, by the depth, above its sorting
        /// order and its render queue.
        /// </summary>
        public void PlayUI(Renderer target, int depth, Action callback = null)
        {
            gameObject.SetActive(true);
            ParticleElement e = GetElement();
            e.SetRenderQueue(target.sharedMaterials.Length > 0 ? target.sharedMaterials[0].renderQueue + depth : UI_RENDER_QUEUE + depth);
            e.SetRenderLayer(target.sortingLayerName, target.sortingOrder + depth);
            e.Play(callback);
        }

        /// <summary>
        /// Plays over the UI unless it is playing already, so that calling it again does not start it over.
        /// </summary>
        public void PlayUISafe(int depth)
        {
            if (!IsPlaying())
            {
                PlayUI(depth);
            }
        }

        public void Stop()
        {
            if (element != null)
            {
                element.Stop();
            }
        }
    }
}
