/*
 * Popup listing a hero's traits, with upgrade and reset actions. GetContents copies hero and
 * readOnly from the SkillInfoPopupData seed. SetContents builds one cell per trait and shows
 * Levelup_event_count as the points to spend. It enables reset only when the popup is editable and
 * some unlocked trait is above level 1. A "hero.changed" event fetches the hero again by id and
 * re-runs SetContents, so the list reflects upgrades and resets made in other popups.
 */
using valvanor.ngui;
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;

public class SkillInfoPopup : PopupBase
{
    public const string RESET_BUTTON = "reset_btn";
    public UILabel skillPoint;
    public valvanor.ngui.UIGridLayout grid;
    public valvanor.scene.ObjSwitch view;

    public MsgHero hero;
    public bool readOnly;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(RESET_BUTTON, OnReset);
        RegisterEvent("hero.changed", OnHeroChange);
    }

    protected override void PreOpen()
    {
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        SkillInfoPopupData data = seed as SkillInfoPopupData;
        view.Set(false);
        hero = data.hero;
        readOnly = data.readOnly;
        callback.Call();
    }

    protected override void SetContents()
    {
        List<HeroSkillInfoCellData> list = new List<HeroSkillInfoCellData>();
        foreach (MsgTrait skill in hero.Traits)
        {
            // A cell's upgrade is active only when the popup is editable, the trait is unlocked,
            // points remain and the trait isn't at max level.
            bool bActive = (!readOnly && skill.Is_unlocked && hero.Levelup_event_count > 0 && !skill.Is_max_level);
            list.Add(new HeroSkillInfoCellData(skill, hero, bActive, OnUpgrade));
        }
        grid.SetModel(this, list);
        UILabelEx.SetPlainNumber(skillPoint, hero.Levelup_event_count);
        bool resetActive = false;
        hero.Traits.ForEach(s => { if (s.Is_unlocked && s.Level > 1) resetActive = true; });
        window.GetButton(RESET_BUTTON).SetButtonActive(!readOnly && resetActive);
    }

    protected override void PostClose()
    {
    }

    void OnHeroChange()
    {
        if (hero != null)
        {
            HeroMap heroMap = Net.Instance.GetHeroes();
            // Replaces the stored hero with the copy from the hero map, which holds the changed
            // values.
            hero = heroMap.GetHero(hero.Id);
            SetContents();
        }
    }

    public static void Open(SkillInfoPopupData data, Action<SkillInfoPopup> callback = null)
    {
        PopupManager.Open(data, callback);
    }

    void SetIcon(TexLoader t, MsgTrait skill)
    {
        if (skill != null && skill.Id.IsNotEmpty())
        {
            t.SetSkillIcon(skill);
        }
        else
        {
            t.Clear();
        }
    }

    void OnReset()
    {
        // Opens the reset popup with the hero currently stored, which may have been refreshed by
        // OnHeroChange.
        SkillResetPopup.Open(hero);
    }

    void OnUpgrade(HeroSkillInfoCellData cellData)
    {
        // Opens the upgrade popup for the tapped cell's trait on the current hero.
        SkillUpgradePopup.Open(new SkillUpgradePopupData(hero, cellData.skill));
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
        
    }
}

public class SkillInfoPopupData
{
    public MsgHero hero;
    public MsgTrait skill;
    public bool readOnly;
    /// <summary>
    /// readOnly defaults to false, so the popup allows changes unless asked otherwise.
    /// </summary>
    public SkillInfoPopupData(MsgHero hero, MsgTrait skill = null, bool readOnly = false)
    {
        this.hero = hero;
        this.skill = skill;
        this.readOnly = readOnly;
    }
}
