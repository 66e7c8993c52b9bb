/*
 * Greys a texture out and back by swapping its shader, looked up by name; unlike the sprite
 * greying, the texture's colour and alpha are left as they are.
 */
using UnityEngine;

/// <summary>Greying a texture out (locked, unavailable) and back.</summary>
public static class UITextureEx
{
	public const string GRAYSCALE_SHADER = "Unlit/Transparent Colored Grayscale";
	public const string NORMAL_SHADER = "Unlit/Transparent Colored";

	public static void ToGrayscale(this UITexture tex)
	{
		if (tex != null) {
			tex.shader = Shader.Find(GRAYSCALE_SHADER);
		}
	}

	public static void ToNormalColor(this UITexture tex)
	{
		if (tex != null) {
			tex.shader = Shader.Find(NORMAL_SHADER);
		}
	}
}
