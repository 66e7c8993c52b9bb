using UnityEngine;

/// <summary>
/// Greying a sprite out (locked, unavailable) and back. A sprite draws with its atlas's material, so
/// it is greyed by its colour, keeping its alpha.
/// </summary>
public static class UISpriteEx
{
	private static readonly Color GRAY = new Color(0.5f, 0.5f, 0.5f, 1f);

	public static void ToGrayscale(this UISprite sprite)
	{
		if (sprite != null) {
			sprite.color = new Color(GRAY.r, GRAY.g, GRAY.b, sprite.color.a);
		}
	}

	public static void ToNormalColor(this UISprite sprite)
	{
		if (sprite != null) {
			sprite.color = new Color(1f, 1f, 1f, sprite.color.a);
		}
	}
}
