/*
 * Builds CDN paths for hero thumbnail assets from a path template and a card id, with a separate
 * template slot for heroes that have all P/I/L markers.
 */
using UnityEngine;

public class HeroThumbnailType {
    public static readonly HeroThumbnailType S = new HeroThumbnailType("${CDN}/res/download/hero/thumb_{0}.asset");
    public readonly string format;
	public readonly string pilFormat;

	/// <summary>
	/// Uses one template for both cases, so S returns the same path whether pil is set or not.
	/// </summary>
	private HeroThumbnailType (string format) : this(format, format) {
    }

    private HeroThumbnailType(string format, string pilFormat) {
        this.format = format;
        this.pilFormat = pilFormat;
    }

	public string GetPath(string heroType, bool pil = false) {
		// A missing hero id is replaced with a fallback card id before the path is built.
		heroType = heroType.ReplaceMissingHero("nor_hc_0010");
		string path = Cdn.ReplaceVariable(pil?pilFormat:format, heroType);
		return path;
	}

	public string GetPath(MsgHero hero) {
        return this.GetPath(hero.Card_id, hero.IsPIL());
    }
}
