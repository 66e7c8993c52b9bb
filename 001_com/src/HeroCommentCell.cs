/*
 * Grid cell for one hero comment. It shows the like count, the author's name and level, the text,
 * and colours that depend on whether the comment is marked best. The like button hands the cell to
 * whichever container owns it, and that container sends the like and updates the count.
 */
using UnityEngine;

public class HeroCommentCell : valvanor.ngui.UIGridCell {
	public UITexture 				likeIcon;
	public UISprite 				sprBG;

	public UILabel 					likeCount;
	public UILabel					lordInfo;
	public UILabel					comment;

	public UIButton					likeBtn;

	public valvanor.scene.ObjSwitch	switchBest;

	[HideInInspector]public MsgHeroComment	data;



	protected override void InitCell (object val) {
		data = val as MsgHeroComment;

		if (switchBest != null) {
			switchBest.Set (data.Is_best);
		}

		// Best comments use one fixed colour set for the icon, count, background and text; all
		// other comments use the second set.
		if (data.Is_best) {
			likeIcon.color = new Color (0.6117647f, 0.99215686f, 0.1764706f);
			likeCount.color = new Color (0.6117647f, 0.99215686f, 0.1764706f);
			sprBG.color = new Color (0.16078432f, 0.22352941f, 0.25882354f);
			comment.color = new Color (0.89411765f, 1f, 0.94509804f);

		} else {
			likeIcon.color = new Color (0.8980392f, 0.99215686f, 0.7921569f);
			likeCount.color = new Color (0.8980392f, 0.99215686f, 0.7921569f);
			sprBG.color = new Color (0.14901961f, 0.14901961f, 0.14901961f);
			comment.color = new Color (0.58431375f, 0.7372549f, 0.41568628f);
		}


		likeCount.SetNumber(data.Like_count);
		// Produces text such as "Name(Lv.30)".
		lordInfo.SetText(string.Format("{0}(Lv.{1})", data.Lord_name, data.Lord_lv));
		comment.SetText(data.Comment);

		UIButtonEx.SetCallback(likeBtn, OnLikeButton);
	}

	private void OnLikeButton () {
		// If the container is not a HeroRateView, the cell is sent to HeroRatingView instead.
		if (this.GetContainer<HeroRateView>() != null) {
			this.GetContainer<HeroRateView>().OnLikeButton(this);
		} else {
			this.GetContainer<HeroRatingView>().OnLikeButton(this);
		}
	}
}
