/*
 * Fills a row of labels with a hero's level, name, attack, HP and max might, plus a lord label
 * built from a supporter record. SetAdditInfo and SetSupport may arrive in either order.
 * SetSupport stores the supporter and writes the lord label only once a hero is stored.
 * SetAdditInfo reuses any stored supporter. SetView stores the attack/might toggle so that each
 * later SetAdditInfo call reapplies it.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

// 맨 상단 정보
public class HeroAdditInfo : MonoBehaviour
{
	public UILabel power; // UI 값.
	public UILabel intel;
	public UILabel vit;
	public UILabel bonusPow;
	public UILabel bonusInt;
	public UILabel bonusVit;
	public UILabel atk;
	public UILabel hp;
	public UILabel might;
	public UILabel lv;
	public UILabel name;
	
	public UILabel lordInfo;
	public UISprite bgSprite;
	
	public ObjSwitch switchView;
	
	// ##### Value ##### 
	MsgSupporter sup;
	MsgHero hero;
	/// <summary>
	/// Remembered view mode, passed back to SetView at the end of every SetAdditInfo call.
	/// </summary>
	private bool bViewMightType = false;
	
	public void SetAdditInfo(MsgHero hero) {
		this.hero = hero;
		if (hero != null) {
			UILabelEx.SetText(lv, "Lv.{0} / {1}", hero.Level, hero.Level_max);
			UILabelEx.SetText(name, "{0} {1}", hero.Nick, hero.Name);
			// Whether a lordInfo label is assigned picks the mode. With it, max attack is shown.
			// Without it, current attack and HP are shown in red when below their max, e.g. Atk 80
			// of Atk_max 100 is red.
			if (lordInfo != null) {
				// 다른 사람의 영웅
				lordInfo.gameObject.SetActive(MsgHeroEx.IsMyHero(hero) == false);
				UILabelEx.SetNumber(atk, hero.Atk_max);
				UILabelEx.SetNumber(hp,MsgHeroEx.GetHp(hero, false));
			} else {
				UILabelEx.SetNumber(atk, hero.Atk);
				this.atk.color = (hero.Atk < hero.Atk_max ? Color.red : Color.white);
				UILabelEx.SetNumber(hp, MsgHeroEx.GetHp(hero, false));
				this.hp.color = MsgHeroEx.GetHp(hero, false) < hero.Hp_max ? Color.red : Color.white;
			}
			// The lord label is filled only for a hero whose lord name differs from the local
			// lord's and only once a supporter is known; otherwise it is cleared.
			if (Net.Instance.GetLord().Name != hero.Lord_name && sup != null) {
				UILabelEx.SetText(lordInfo, "(Lv.{0} {1})", sup.Lord_level, hero.Lord_name);
			} else {
				UILabelEx.SetText(lordInfo, string.Empty);
			}
			UILabelEx.SetNumber(might, MsgHeroEx.GetMaxMight(hero));
			SetView(bViewMightType);
		} else {
			valvanor.log.Assert.Fail(this, "Why are you give me the garbage?");
		}
	}
	
	public void SetSupport(MsgSupporter sup) {
		this.sup = sup;
		if (hero == null) {
			return;
		}
		UILabelEx.SetText(lordInfo, "(Lv.{0} {1})", sup.Lord_level, hero.Lord_name);
	}
	
	public void SetView(bool bAtk) {
		bViewMightType = bAtk;
		if (switchView != null) {
			switchView.Set(bAtk);
		}
	}
}
