/*
 * Popup comparing a trait at its current level with the next level before a point is spent.
 * SetContents fills the left side with the current level and description. It fills the right side
 * with level plus one and Desc_next, switching the view to "max" when there is no next
 * description. The turn line is built once and copied to both sides. OnUpgrade sends the hero and
 * the trait's slot to the server, and on success closes and opens a completion popup with the
 * upgraded trait.
 */
using valvanor.ngui;
using UnityEngine;
using System;
using com.evlalix.network;

public class SkillUpgradePopup : PopupBase {
    public const string UPGRADE_BUTTON = "upgrade_btn";
    public const string CANCEL_BUTTON = "cancel_btn";
    public TexLoader skillIcon1;
    public TexLoader skillIcon2;
    public UILabel skillName1;
	public UILabel skillName2;
	public UILabel skillTurn1;
    public UILabel skillTurn2;
    public UILabel skillDesc1;
    public UILabel skillDesc2;
	public valvanor.scene.ObjSwitch view;

    private SkillUpgradePopupData data;
    protected override void Init(UIWindow window)
    {
        window.AddCallback(UPGRADE_BUTTON, OnUpgrade);
        window.AddCallback(CANCEL_BUTTON, Close);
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
        // The seed must be a SkillUpgradePopupData. Its hero and skill are read by both
        // SetContents and OnUpgrade.
        this.data = seed as SkillUpgradePopupData;
        callback.Call();
	}
	
	protected override void SetContents() {
		SetIcon(skillIcon1, data.skill);
		SetIcon(skillIcon2, data.skill);
		UILabelEx.SetText(skillName1, "Lv.{0} {1}", data.skill.Level, data.skill.Name);
		UILabelEx.SetText(skillName2, "Lv.{0} {1}", data.skill.Level+1, data.skill.Name);
		UILabelEx.SetText(skillDesc1, data.skill.Desc);
        // A null or empty Desc_next selects the "max" view and leaves skillDesc2 untouched.
        if (data.skill.Desc_next != null && data.skill.Desc_next.Length > 0)
        {
            UILabelEx.SetText(skillDesc2, data.skill.Desc_next);
            view.Set("enable");
        }
        else
        {
            view.Set("max");
        }

        if (data.skill.Is_active)
        {
            // Active traits show Mana as the turn value. When Has_P, Has_I and Has_L are all set,
            // the line gets an extra prefix from message key 3325.
            if (data.hero != null && data.hero.Has_P && data.hero.Has_I && data.hero.Has_L)
            {
                UILabelEx.SetText(skillTurn1, "{0} {1} : [B237F6]{2}[-]", Message.Get("3325"), Message.Get("ACTIVE_TURN"), data.skill.Mana);
            }
            else
            {
                UILabelEx.SetText(skillTurn1, "{0} : [B237F6]{1}[-]", Message.Get("ACTIVE_TURN"), data.skill.Mana);
            }
        }
        else 
        {
            UILabelEx.SetText(skillTurn1, Message.Get("PASSIVE"));
        }
        // The copy runs after skillTurn1 is set so both sides show the same turn line.
        UILabelEx.SetText(skillTurn2, this.skillTurn1.text);
	}
	
	protected override void PostClose() {
	}

    public static void Open(SkillUpgradePopupData data, Action<SkillUpgradePopup> callback = null)
    {
        PopupManager.Open(data, callback); 
    }
	
	/// <summary>
	/// A skill icon loads only for a trait with a non-empty id. Otherwise the texture is cleared.
	/// </summary>
	void SetIcon(TexLoader t, MsgTrait skill){
		if(skill != null && skill.Id.IsNotEmpty()){
			t.SetSkillIcon(skill);
		} else {
			t.Clear();
		}
	}
	
	void OnUpgrade(){
        // Sends the trait's Slot_id, not its Id, to identify which trait to upgrade.
        Net.Instance.UpgradeHeroTrait(data.hero, data.skill.Slot_id, (MsgHeroTraitpointResponse p) =>
		{
            Close();
            CompletePopup.OpenComplete(CompleteType.Skill, p.Level_up_trait);
		});
	}

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
}

public class SkillUpgradePopupData
{
    public MsgHero hero;
    public MsgTrait skill;

    public SkillUpgradePopupData(MsgHero hero, MsgTrait skill)
    {
        this.hero = hero;
        this.skill = skill;
    }
}
