/*
 * Wraps a GameObject's own active flag as a property and adds extension methods that set or clear
 * bits in a Unity object's hideFlags.
 */
using UnityEngine;

namespace PrefabEvolution
{
    public class GameObjectWrapper
    {
        public GameObject target;
        public GameObjectWrapper(GameObject target)
        {
            this.target = target;
        }

        public bool m_IsActive
        {
            get
            {
                // activeSelf is the object's own flag, not whether its parents are active.
                return target.activeSelf;
            }
            set
            {
                target.SetActive(value);
            }
        }
    }

    static internal class PEHideFlagsUtility
    {
        internal static void HideFlagsSet(this Object obj, HideFlags flags, bool value)
        {
            if (value)
            {
                AddHideFlags(obj, flags);
            }
            else
            {
                RemoveHideFlags(obj, flags);
            }
        }

        internal static void AddHideFlags(this Object obj, HideFlags flags)
        {
            obj.hideFlags |= flags;
        }

        internal static void RemoveHideFlags(this Object obj, HideFlags flags)
        {
            // AND with the complement clears only the given bits; for example, removing
            // HideInInspector leaves any other set flags intact.
            obj.hideFlags &= ~flags;
        }
    }
}
