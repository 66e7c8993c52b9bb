/*
 * Panel that opens and closes a hero's comment list inside another screen. Init stores the hero
 * id. The button shows the main panel, fetching the rating the first time and reusing res after
 * that. Pressing it again hides the panel. OnDisable hides the panel and drops res, so the next
 * opening fetches again.
 */
using UnityEngine;
using com.evlalix.network;

public class HeroRatingView : MonoBehaviour {
	public	GameObject					main;
	public valvanor.ngui.UIGridLayout 	ratingGrid;
	public UIButton 					btn;
	public UILabel						labelBtn;
	public UILabel						labelWarning;
	string heroId;
	MsgHeroWikisingleResponse res;

	public void OnEnable () {
		UIButtonEx.SetCallback (btn, OnBtn);
		labelBtn.SetText (Message.Get ("2461"));

	}

	public void OnDisable() {
		main.SetActiveEx(false);
		// Clearing res forces a fresh fetch the next time the panel opens.
		res = null;
	}

	void OnNet (string heroId) {
		this.heroId = heroId;
		Net.Instance.GetHeroRating (heroId, delegate(MsgHeroWikisingleResponse res) {
			this.res = res;
			SetView();
		});
	}

	public void Init(string heroId) {
		this.heroId = heroId;
	}

	void SetView () {
		if (res == null) {
			return;
		}

		main.SetActiveEx (true);
		ratingGrid.SetModel(this, res.Comments);
		// The warning appears only when there are no comments, and it includes the level needed to
		// comment.
		if(res.Comments.Count > 0) {
			labelWarning.SetText(string.Empty);
		} else {
			labelWarning.SetText (Message.Get("3340", Net.Instance.GetSetting().Need_hero_comment_level));
		}
		// While the panel is open the button shows message 3266. Hiding the panel sets it back to
		// 2461.
		labelBtn.SetText(Message.Get("3266"));
	}

	void OnBtn() {
		if(main.activeSelf == false) {
			if(res == null) {
				OnNet (heroId);
			} else {
				SetView ();
			}
		} else {
			main.SetActiveEx(false);
			labelBtn.SetText(Message.Get ("2461"));
		}
	}

	/// <summary>
	/// Sends a like for the cell's comment. In the reply, only the grid cell with the same
	/// Comment_id gets the new count.
	/// </summary>
	public void OnLikeButton (HeroCommentCell cell) {
		Net.Instance.LikeHeroComment (heroId, cell.data.Comment_id,
			delegate(MsgHeroLikecommentResponse res) {
				ratingGrid.components.ForEachEx(delegate(Transform t) {
					HeroCommentCell comment = t.GetComponent<HeroCommentCell>();
					if(comment.data.Comment_id == cell.data.Comment_id) {
						comment.likeCount.SetNumber(res.Comment.Like_count);
					}
				});
			});
	}
}
