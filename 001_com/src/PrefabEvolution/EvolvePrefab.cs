/*
 * Outside the editor, clears Links and Modifications when the component wakes, and adds
 * context-menu commands that hide or show internal objects.
 */
using UnityEngine;

namespace PrefabEvolution
{
    [AddComponentMenu("")]
    public class EvolvePrefab : PEPrefabScript
    {
        void Awake()
        {
            if (!Application.isEditor)
            {
                Links = null;
                Modifications = null;
            }
        }

        [ContextMenu("HideInternals")]
        private void HideInternals()
        {
            SetHideInternalObjects(true);
        }

        [ContextMenu("ShowInternals")]
        private void ShowInternals()
        {
            SetHideInternalObjects(false);
        }
    }
}
