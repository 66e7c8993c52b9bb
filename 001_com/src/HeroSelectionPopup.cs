/*
 * Lets the player pick one hero card from a selection box and claim it. GetContents fetches the
 * box's card list once and keeps it in data until PostClose. SetContents builds the card grid only
 * when the grid has no model. Clicking a card opens a card popup, and confirming there marks the
 * cell, shows a preview and reveals the reward box. The reward button asks for confirmation, then
 * sends the chosen card and closes. Callers read IsComplete to learn whether the claim went
 * through.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class HeroSelectionPopup : PopupBase {
	public valvanor.ngui.UIGridLayout gridCards;
	public GameObject rewardBox;
    public UIButton rewardBtn;
    public HeroSkeletonView sel_hero;
    public HeroGradeView sel_grade;
    public UILabel sel_name;
	
	private MsgItemHeroboxinfoResponse data;
    private string sel_item_type;
    private string sel_card_id;
	private bool is_complete;
    
    protected override void Init(UIWindow window) {
        UIButtonEx.SetCallback(rewardBtn, OnReward);
    }

    /// <summary>
    /// The reward box stays hidden on each open until a card is confirmed.
    /// </summary>
    protected override void PreOpen() {
        rewardBox.gameObject.SetActive(false);
        is_complete = false;
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    /// <summary>
    /// Dropping the model and the cached data makes the next open fetch and build everything again.
    /// </summary>
    protected override void PostClose() {
        gridCards.SetModel(null);
        data = null;
    }

    protected override void SetContentsLazy() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    protected override void GetContents(object seed, System.Action callback) {
        top_info = new TopMenuInfo(Message.Get("5502"));
        sel_item_type = (string)seed;
        // The server is asked only when no box info is cached, and the callback fires in either
        // case.
        if(data == null) {
			Net.Instance.GetHeroSelectInfo(sel_item_type, res => {
				data = res;
                callback.Call();
			});		
		} else {
	        callback.Call();
		}
    }

    protected override void SetContents() {
		if(gridCards.GetModel() == null) {
			var card_ids = new List<HeroCard>();
			
			foreach(string card_id in data.Card_ids) {
				card_ids.Add(new HeroCard(card_id, OnSelectCard));
			}
			
			gridCards.SetModel<HeroCard>(this, card_ids);
		}
	}
	
	public void OnSelectCard(SelectionCell cell) {
		HeroSelectionCardPopup.Open(cell.data.card_id, popup => {
			// Only the ok button counts as a choice, and any other button leaves the selection as
			// it was.
			if(popup.GetClickedButton() == "ok_btn") {
				cell.toggle.value = true;
                // The preview updates only when the popup returns a hero, but the reward box and
                // chosen card id are set either way.
                if(popup.GetHero() != null) {
                    MsgHero hero = popup.GetHero();
                    sel_hero.Load(hero);
                    sel_grade.SetGrade(hero.Grade);
                    sel_name.SetText(hero.Name);
                }
                rewardBox.gameObject.SetActive(true);
                sel_card_id = cell.data.card_id;
			}
		});
	}

    private void OnReward() {
        ConfirmPopup.OpenMessage("WARNING", "5510", "OK", popup => {
            if(popup.IsOk()) {
                // The claim is sent only after the warning popup is accepted.
                Net.Instance.SetHeroSelectBox(sel_item_type, sel_card_id, res => {
                    // Set only in the success callback, so a popup closed any other way reports
                    // not complete.
                    is_complete = true;
                    Close();
    			});	
            }
        });
    }

	public bool IsComplete() {
		return is_complete;
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.BACK_BUTTON;
	}

    public static void Open(string item_type, System.Action<HeroSelectionPopup> callback = null) {
		PopupManager.Open<HeroSelectionPopup>(item_type, callback);
	}
}

/// <summary>
/// Grid cell for one HeroCard, which InitData receives from the grid model and InitCell draws as a
/// thumbnail.
/// </summary>
public class SelectionCell : valvanor.ngui.UILazyGridCell {
	public HeroThumbnail thumb;
	public UIButton button;
	
	public HeroCard data;

	protected override void InitData(object val) {
		data = val as HeroCard;
	}
	
	protected override void InitCell() {
        // The grade shown is derived from the card id alone.
        string grade = HeroGrade.GetGradeString(data.card_id);
        thumb.SetThumbnail(data.card_id, grade, 0);
        UIButtonEx.SetCallback(button, OnHeroThumb);
		// Each cell starts unchecked, and OnSelectCard checks it once a choice is confirmed.
		toggle.Set(false);
	}
	
	private void OnHeroThumb() {
		// The click reaches the popup only through the handler stored in the card.
		if(data.click != null) {
			data.click.Call(this);
		}
	}
}

/// <summary>
/// Pairs a card id with the click handler the popup passes into the grid model.
/// </summary>
public class HeroCard {
    public string card_id;
    public System.Action<SelectionCell> click;
    
	public HeroCard(string card_id, System.Action<SelectionCell> click) {
        this.card_id = card_id;
        this.click = click;
    }
}
