/*
 * Tab for finding a legion to join. It lists recommended legions on load and searches by name on
 * demand. For low-level players still in a LEGION_AUTO legion, it also shows a newbie-legion entry
 * above the list. GetContents stores the recommendation response in res for SetContents to use,
 * while a search replaces the grid model directly.
 */
using System.Collections.Generic;
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

[RequireComponent (typeof (ButtonHandler))]
public class LegionSearchTab : UITab {
    public const string SEARCH_BUTTON = "search_button";
    public const string REFRESH_BUTTON = "refresh_button";
    public UIInput searchInput;
    public UIGridLayout legionGrid;

	public UILabel labelReward;
	public TexLoader texReward;
	public UILabel labelDesc1;
	public UILabel labelDesc2;
	public UIButton btnNewbie;
	public GameObject objNewbie;

	public GameObject objWarning;

	private MsgLegionRecommendResponse res;

    protected override void Init()
    {
        buttons.SetCallback(SEARCH_BUTTON, OnSearchLegion);
        buttons.SetCallback(REFRESH_BUTTON, Refresh);
		btnNewbie.SetCallback(OnNewbie, false);
		EventDelegate.Set (this.searchInput.onChange, OnInputChange);
		this.searchInput.characterLimit = 8;
		// Called once here so the search button starts disabled for an empty field.
		OnInputChange();
    }
    void OnInputChange(){
		// Input made only of whitespace counts as empty.
		buttons.GetButton(SEARCH_BUTTON).isEnabled = searchInput.value.Trim().IsNotEmpty();
    }

    void OnSearchLegion()
    {
        Net.Instance.SearchLegion(searchInput.value, (List<MsgLegion> list) =>
        {
            legionGrid.GetComponentInParent<UIScrollView>().ResetPosition();
            legionGrid.SetModel(this, list);
			// A non-empty result hides the warning, but an empty one leaves the warning as it was.
			if (list.GetCount () > 0) {
				objWarning.SetActiveEx (false);
			}
        });
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.RecommendLegion((MsgLegionRecommendResponse r) => 
            {
                res = r;
				callback();
			});
    }

    protected override void SetContents()
    {
		MsgSetting setting = Net.Instance.GetSetting ();
		MsgLegion guild = Net.Instance.GetMyLegion ();
		MsgLord lord = Net.Instance.GetLord ();
		// The newbie block needs both conditions. For example, with Newbie_legion_limit_lv at 10,
		// a lord at level 10 sees it and one at level 11 does not.
		if (guild.Type_legion == "LEGION_AUTO" && lord.Level <= setting.Newbie_legion_limit_lv) {
			SetNewbieCell ();
			objWarning.SetActiveEx (false);
			// Sets the grid's y to minus the newbie block's y plus one cell height and the
			// padding, so the grid starts one row further down than the block.
			float height = objNewbie.transform.localPosition.y + (legionGrid.cellSize.y + legionGrid.padding.y);
			legionGrid.transform.localPosition = new Vector3 (0, -height);
		} else {
			objNewbie.SetActiveEx (false);
			if (res.Legions.GetCount () > 0) {
				objWarning.SetActiveEx (false);
			} else {
				objWarning.SetActiveEx (true);
			}
			legionGrid.transform.localPosition = new Vector3 (0, 0);
		}
        legionGrid.SetModel(this, res.Legions);
    }

    void SetNewbieCell() {
		MsgSetting data = Net.Instance.GetSetting ();
		objNewbie.SetActiveEx (true);
		texReward.SetRewardIcon (data.Newbie_legion_join_reward);
		labelReward.SetNumber (data.Newbie_legion_join_reward.Value);
		labelDesc1.SetText (Message.Get ("5550", data.Newbie_legion_limit_lv));
		// The second text names the first level past the limit.
		labelDesc2.SetText (Message.Get ("5552", data.Newbie_legion_limit_lv +1));
    }

	void OnNewbie(){
		// The newbie-legion application is sent only after the player confirms, and the tab
		// reloads when it returns.
		ConfirmPopup.OpenMessage ("WARNING", "5548", "OK", (popup) => {
			if (popup.IsOk()) {
				Net.Instance.ApplyToLegionNewbie ((res) => {
					Refresh ();
				});
			}
		});
	}

	protected override void PreOpen()
	{
	}

	protected override void PostClose()
	{
    }
}
