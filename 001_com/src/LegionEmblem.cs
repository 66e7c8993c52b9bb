/*
 * Keeps three emblem indices and shows them by loading numbered images from a URL template into
 * texture loaders. Setting the indices loads the first and third slots; the second index is stored
 * and returned but no image is loaded for it. The legion overload also reloads the season frame.
 */
using valvanor.ngui;
using UnityEngine;


public class LegionEmblem : MonoBehaviour {
	public const string EMBLEM_URL = "${CDN}/res/download/icon_emblem/mark_{0}.png";
	public const string EMBLEM_URL_SEASON = "${CDN}/res/download/icon_emblem/{0}.png";
	public TexLoader emblem1;
	public TexLoader emblem3;
	int e1, e2, e3;
	public TexLoader emblem_season;

	public void SetEmblem(MsgEmblem emblem) {
		SetEmblem(emblem.Emblem1_max, emblem.Emblem2_max, emblem.Emblem3_max);
	}

	public void SetEmblem(MsgLegion legion) {
		if(legion == null) {
			return;
		}
		SetEmblem(legion.Emblem1, legion.Emblem2, legion.Emblem3);
		// The season slot is cleared first so a legion without a Season_frame does not keep the
		// previous legion's frame.
		if(emblem_season != null) {
			emblem_season.Clear();
		}
		if(emblem_season != null && legion.Season_frame != null) {
			emblem_season.Load(EMBLEM_URL_SEASON, new object[]{ legion.Season_frame });
		}
	}

	/// <summary>
	/// Indices are zero-based: e1 = 0 loads image 101 and e3 = 4 loads 305, the same numbers the
	/// picker grids use.
	/// </summary>
	public void SetEmblem(int e1, int e2, int e3) {
		this.e1 = e1;
		this.e2 = e2;
		this.e3 = e3;
		if(emblem1 != null) {
			SetTex(emblem1, 100+ e1 +1);// 100+e[x]+1로 이미지 매핑
		}
		if(emblem3 != null) {
			SetTex(emblem3, 300+ e3 +1);
		}
	}

	public void Clear() {
		emblem1.Clear();
		emblem3.Clear();
		if(emblem_season != null) {
			emblem_season.Clear();
		}
	}

	public static void SetTex(TexLoader tex, int no) {
		tex.Load(EMBLEM_URL, new object[]{no});
	}

	public int GetE1() {
		return e1;
	}

	public int GetE2() {
		return e2;
	}

	public int GetE3() {
		return e3;
	}
}
