using System;
using UnityEngine;

namespace valvanor.ngui
{
	/// <summary>
	/// Loads the textures of atlases from the CDN: atlases[i] gets the texture at urls[i]. The callback
	/// runs once all of them are in.
	/// </summary>
	public class AtlasLoader : MonoBehaviour
	{
		public UIAtlas[] atlases = new UIAtlas[0];
		public string[] urls = new string[0];

		public void Load()
		{
			Load(null);
		}

		public void Load(Action callback)
		{
			int count = Math.Min(atlases.Length, urls.Length);
			int left = count;
			if (count == 0) {
				if (callback != null) {
					callback();
				}
				return;
			}
			for (int i = 0; i < count; i++) {
				UIAtlas atlas = atlases[i];
				Cdn.Cache.GetTexture(Cdn.ReplaceVariable(urls[i]), tex => {
					if (atlas != null) {
						if (atlas.spriteMaterial == null) {
							atlas.spriteMaterial = new Material((Shader)null);
						}
						atlas.spriteMaterial.mainTexture = tex;
					}
					left--;
					if (left == 0 && callback != null) {
						callback();
					}
				});
			}
		}
	}
}
