/*
 * Popup showing a hero's details, the routes to obtain it, and its comments. GetContents takes a
 * hero id as seed and fetches the rating response before calling back, so SetContents always has
 * res. When the response carries a Hero, commenting is allowed only at or above
 * Need_hero_comment_level. Otherwise Hero_data is shown and commenting is off. Likes and new
 * comments go to the server, and the replies update the comment grid.
 */
using UnityEngine;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class HeroRatingPopup : PopupBase {
	const string RATE_BUTTON = "rate_btn";

	public HeroInfoView infoView;
	public valvanor.ngui.UIGridLayout gainGrid;
	public valvanor.ngui.UIGridLayout ratingGrid;
	public UIInput ratingInput;

	string heroId;
	MsgHeroWikisingleResponse res;

	protected override void Init (UIWindow window) {
		window.SetCallback (RATE_BUTTON, OnCommentBtn);
		ratingInput.characterLimit = 160;
		// The placeholder text is filled with the required comment level from the server settings.
		ratingInput.label.SetText (Message.Get ("2515"), Net.Instance.GetSetting().Need_hero_comment_level);
	}

	protected override void PreOpen () {
	}

	protected override void PreClose () {
	}

	protected override void PostOpen () {
	}

	protected override void SetContentsLazy () {
	}

	protected override void PostClose () {
	}

	protected override void GetContents (object seed, System.Action callback) {
		heroId = seed as string;
		Net.Instance.GetHeroRating (heroId, delegate(MsgHeroWikisingleResponse res) {
			this.res = res;
			callback.Call ();
		});
	}

	protected override void SetContents () {
		if(res.Hero != null) {
			infoView.SetInfo(res.Hero, false, false, false, true);

			// For example, with a required level of 30, a level 29 hero disables both the button
			// and the input. Turning off the input's collider keeps it from receiving touches.
			bool isActiveRateLevel = (res.Hero.Level >= Net.Instance.GetSetting().Need_hero_comment_level) ? true : false;

			UIButtonEx.SetButtonActive(GetButton(RATE_BUTTON), isActiveRateLevel, true);
			ratingInput.GetComponent<BoxCollider2D>().enabled = isActiveRateLevel;

		} else {
			infoView.SetInfo(res.Hero_data);

			UIButtonEx.SetButtonActive(GetButton(RATE_BUTTON), false, true);
			ratingInput.GetComponent<BoxCollider2D>().enabled = false;
		}

		gainGrid.SetModel (this, res.Gain_routes);
		ratingGrid.SetModel (this, res.Comments);

		ratingGrid.Reposition ();
	}

	protected override void OnFocusImpl (bool focus, object triggerObj) {
	}

	public static void Open (string heroId, System.Action<HeroRatingPopup> callback=null) {
		PopupManager.Open<HeroRatingPopup> (heroId, callback: callback);
	}

	public void OnLikeButton (HeroCommentCell cell) {
		Net.Instance.LikeHeroComment (heroId, cell.data.Comment_id,
			delegate(MsgHeroLikecommentResponse res) {
				// Only the cell with the same Comment_id gets the like count from the reply; the
				// other cells are left as they are.
				ratingGrid.components.ForEachEx(delegate(Transform t) {
					HeroCommentCell comment = t.GetComponent<HeroCommentCell>();
					if(comment.data.Comment_id == cell.data.Comment_id) {
						comment.likeCount.SetNumber(res.Comment.Like_count);
					}
				});
			});
	}

	void OnCommentBtn() {
		// Empty input sends nothing. The reply's comment list replaces the whole grid.
		if(ratingInput.value.IsNotEmpty()) {
			Net.Instance.WriteHeroComment (heroId, ratingInput.value, delegate(MsgHeroCommentResponse res) {
				ratingGrid.SetModel (this, res.Comments);
			});
		}
	}
}
