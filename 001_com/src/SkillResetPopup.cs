/*
 * Confirms resetting a hero's traits for a rune price. GetContents takes the hero as the seed and
 * asks the server for the reset cost before calling back, so SetContents can show needRune.
 * OnReset checks the rune balance and sends the reset. On success it shows a message, stores the
 * returned hero for GetHero and closes.
 */
using valvanor.ngui;
using UnityEngine;
using System;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class SkillResetPopup : PopupBase {
    public const string RESET_BUTTON = "reset_btn";
	public UILabel runePrice;
	private int needRune;
	private MsgHero hero;
	
	protected override void Init(UIWindow window) {
		window.SetCallback(RESET_BUTTON, OnReset);
	}
	
	protected override void PreOpen() {
	}
	
	protected override void PreClose() {
	}
	
	protected override void PostOpen() {
	}
	
	protected override void SetContentsLazy() {
	}

	protected override void GetContents(object seed, Action callback) {
		hero = seed as MsgHero;
        Net.Instance.GetHeroTraitResetInfo(hero, res =>
		{
			needRune = res.Need_rune;
			callback();
		});
	}
	
	protected override void SetContents() {
		UILabelEx.SetPlainNumber(runePrice, needRune);
	}

	protected override void PostClose() {
	}
	
	void OnReset() {
		// No request is sent when the rune check fails.
		if(Net.Instance.CheckResourceEnough(needRune, NavigatorCondiType.RUNE)) {
            Net.Instance.ResetHeroTrait(hero, (MsgHeroResettraitpointResponse res) =>
			{
                TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("SKILL_RESET_SUCCESS"));
                // Stores the returned hero so GetHero gives its state after the reset.
                this.hero = res.Hero;
                Close();
			});
		}
	}
	
	internal MsgHero GetHero(){
		return this.hero;
	}

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public static void Open(MsgHero hero, Action<SkillResetPopup> callback = null)
    {
        PopupManager.Open(hero, callback); 
    }
}
