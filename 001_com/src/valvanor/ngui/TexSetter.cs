using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>Shows one of a fixed set of textures in the UITexture beside it, by index.</summary>
	[RequireComponent(typeof(UITexture))]
	public class TexSetter : MonoBehaviour
	{
		public Texture[] textures = new Texture[0];

		public UITexture Target {
			get { return GetComponent<UITexture>(); }
		}

		/// <summary>An index out of range empties the texture.</summary>
		public void SetTexture(int index)
		{
			Target.mainTexture = textures != null && index >= 0 && index < textures.Length ? textures[index] : null;
		}
	}
}
