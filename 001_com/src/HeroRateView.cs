/*
 * Shows a hero's acquisition routes and player comments, and lets the player post or like
 * comments. The last wiki response is cached in res and reused when Set is called again for the
 * same card. Posting a comment clears the cache so the next Set fetches again, while liking
 * patches the cached like counts in place.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class HeroRateView : MonoBehaviour {
	public UIGridLayout gainGrid;
	public UIGridLayout ratingGrid;

	public UIButton btnSend;
	public UIInput ratingInput;
	public UIScrollView scroll;

    private bool readOnly;

	private MsgHero hero;
	private MsgHeroWikisingleResponse res;
	
	// Use this for initialization
	void Start () {
		btnSend.SetCallback(OnCommentBtn);
		ratingInput.characterLimit = 160;
		ratingInput.label.SetText(Message.Get("2515"), Net.Instance.GetSetting().Need_hero_comment_level);
	}

	/// <summary>
	/// readOnly hides the input and the send button; it is applied again in SetRateButton after
	/// each load.
	/// </summary>
	public void Set(MsgHero hero, bool readOnly) {
		this.hero = hero;
        this.readOnly = readOnly;
        btnSend.gameObject.SetActiveEx(!readOnly);
        ratingInput.gameObject.SetActiveEx(!readOnly);
		if(res!=null && res.Hero != null && res.Hero.Card_id == hero.Card_id)
		{
			SetInfo(res);
		}
		else
		{
			Net.Instance.GetHeroRating(hero.Card_id, (respone)=>{
				res = respone;
				SetInfo(res);
			});
		}
    }
    
    void SetInfo(MsgHeroWikisingleResponse info) {
    	gainGrid.SetModel(this, info.Gain_routes);
        ratingGrid.SetModel(this, info.Comments);
        
        SetRateButton(info);

        // set relative position
		Vector3 ratingPos = ratingGrid.transform.localPosition;
		// Places the comment grid below the routes grid, assuming three routes per row. For
		// example, 7 routes give (6/3)+1 = 3 rows, so the grid sits 3 × (cellSize.y + padding.y) +
		// 70 below. With zero routes, (-1)/3 truncates to 0, which still reserves one row.
		float newY = gainGrid.transform.localPosition.y - (((info.Gain_routes.Count - 1) / 3 + 1) * (gainGrid.cellSize.y + gainGrid.padding.y) + 70);
		ratingGrid.transform.localPosition = new Vector3(ratingPos.x, newY);
		ratingGrid.Reposition();

        scroll.ResetPosition();
    }

	public void SetRateButton(MsgHeroWikisingleResponse info)
	{
		if(info != null) {
            int comment_lv = Net.Instance.GetSetting().Need_hero_comment_level;
            // Posting is enabled only for the player's own hero at or above the required comment
            // level; a missing hero disables it.
            bool isLevelOK = info.Hero != null ? info.Hero.Level >= comment_lv : false;
            bool isMine = info.Hero != null ? info.Hero.IsMyHero() : false;
            btnSend.SetButtonActive(isMine && isLevelOK);
            btnSend.gameObject.SetActiveEx(!readOnly);
            ratingInput.gameObject.SetActiveEx(!readOnly);
        } else {
            btnSend.SetButtonActive(false);
        }
	}
	
	void OnCommentBtn()
	{
		if(ratingInput.value.IsNotEmpty()) {
			Net.Instance.WriteHeroComment(hero.Card_id, ratingInput.value, (MsgHeroCommentResponse res)=>{
				ratingGrid.SetModel(this, res.Comments);
				ratingInput.label.SetText(Message.Get("2515"), Net.Instance.GetSetting().Need_hero_comment_level);
				ratingInput.value = string.Empty;
				this.res = null;
			},
			delegate(int code, string message, string callback) {
				ratingInput.label.SetText(Message.Get("2515"), Net.Instance.GetSetting().Need_hero_comment_level);
				ratingInput.value = string.Empty;
			});
		}
	}
	
	public void OnLikeButton(HeroCommentCell cell) {
		Net.Instance.LikeHeroComment(hero.Card_id, cell.data.Comment_id, delegate(MsgHeroLikecommentResponse res) {
			ratingGrid.components.ForEach((t)=> {
				HeroCommentCell hcell = t.GetComponent<HeroCommentCell>();
				if(hcell.data.Comment_id == cell.data.Comment_id) {
					hcell.data.Like_count = res.Comment.Like_count;
					hcell.likeCount.SetNumber(res.Comment.Like_count);
				}
				// Keeps the cached response in step, so a later Set for the same card shows the
				// new count.
				if(!this.res.IsNull() && this.res.Comments.IsNotEmpty())
				{
					this.res.Comments.ForEach((MsgHeroComment comment)=>
					{
						if(!comment.IsNull() &&
						   !comment.Comment_id.IsNull() &&
						   !res.Comment.Comment_id.IsNull() &&
						   comment.Comment_id == res.Comment.Comment_id)
						{
							comment.Like_count = res.Comment.Like_count;
						}
					});
				}
			});
		});		
	}
}
