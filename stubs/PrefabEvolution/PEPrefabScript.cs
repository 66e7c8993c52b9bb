// Replacement for the parts of the Prefab Evolution editor plugin that the project doesn't hold
// (it holds EvolvePrefab, ExposedPropertyGroup, PrefabHideMode and the hide-flag helpers): the
// prefab script with its editor link and modification data, and the base of exposed properties.
using System;
using UnityEngine;

namespace PrefabEvolution
{
	/// <summary>The links of a nested prefab to its parent prefab (editor data).</summary>
	[Serializable]
	public class PELinkage
	{
	}

	/// <summary>The changes a nested prefab makes to its parent prefab (editor data).</summary>
	[Serializable]
	public class PEModifications
	{
	}

	public class PEPrefabScript : MonoBehaviour
	{
		public PELinkage Links = new PELinkage();
		public PEModifications Modifications = new PEModifications();

		/// <summary>Hides the prefab's inner objects in the hierarchy, or shows them again.</summary>
		public void SetHideInternalObjects(bool hide) {
			foreach (Transform child in transform) {
				SetHide(child, hide);
			}
		}

		static void SetHide(Transform t, bool hide) {
			t.gameObject.HideFlagsSet(HideFlags.HideInHierarchy, hide);
			foreach (Transform child in t) {
				SetHide(child, hide);
			}
		}
	}

	/// <summary>A property a prefab exposes, known by its id.</summary>
	[Serializable]
	public class BaseExposedData
	{
		public int Id;
	}
}
