/*
 * Bubble showing a hero's stats, with an undock button that hides the bubble and runs the caller's
 * callback.
 */
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;

public class HeroInfoBubble : MonoBehaviour {
	public HeroThumbnail thumbnail;
	public UILabel maxLevel;
	public UILabel atk;
	public UILabel hp;
	public TexLoader unitIcon;
	public UIButton undockButton;
	
	System.Action callback;
	
	public void Init(MsgHero hero, System.Action callback) {
		// Shows only for a non-null hero. Calling Init again with the hero already shown while
		// visible hides the bubble, so repeated calls toggle it.
		gameObject.SetActive(hero != null && (thumbnail.GetHero() != hero || !gameObject.activeSelf));
		if (hero != null) {
			thumbnail.SetHero(hero);
			maxLevel.SetText("/" + hero.Level_max);
			atk.SetPlainNumber(hero.Atk);
			hp.SetPlainNumber(hero.Hp);
			MsgUnitSimple unit = hero.Unit;
			unitIcon.SetUnitTypeIcon(unit);
			this.callback = callback;
			undockButton.SetCallback(Undock);
		}
		undockButton.isEnabled = callback!=null;
	}
	
	void Undock() {
		gameObject.SetActive(false);
		callback.Call();
	}
}
