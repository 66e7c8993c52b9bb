/*
 * Shows an expedition party's heroes in a grid, together with their combined might against the
 * field's recommended might. GetContents stores the ExpeditionPopupData seed and SetContents later
 * reads its party and field, so the seed must be set before contents are built. A "hero.changed"
 * event refreshes the popup with the same seed, so hero stats stay current while it is open. All
 * four action buttons are wired only to Close. ExpeditionFilter is a static check that decides
 * whether a hero may be picked.
 */
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using UnityEngine;
using valvanor.scene;

[RequireComponent(typeof(UIWindow))]
public class ExpeditionPopup : PopupBase
{
    public const string RETREAT_BUTTON = "retreat_btn";
    public const string BATTLE_BUTTON = "battle_btn";
    public const string BOSS_BUTTON = "boss_btn";
    public const string SKIP_BUTTON = "skip_btn";
    public UIGridLayout memberGrid;
    public ObjSwitch buttonSwitch;
    public UILabel refreshCost;
    public HeroMightView mightView;
    private ExpeditionPopupData data;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(RETREAT_BUTTON, Close);
        window.AddCallback(BATTLE_BUTTON, Close);
        window.AddCallback(BOSS_BUTTON, Close);
        window.AddCallback(SKIP_BUTTON, Close);
        RegisterEvent("hero.changed", this.OnHeroChanged);
    }
    
    protected override void PreOpen()
    {
    }

    protected override void PreClose()
    {
    }
    
    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        // A seed of another type leaves data null, and SetContents would then throw on data.party.
        this.data = seed as ExpeditionPopupData;
        // Nothing has to be loaded, so the callback is invoked at once.
        callback.Call();
    }

    protected override void SetContents()
    {
        HeroMap heroes = Net.Instance.GetHeroes();
        // Hero_ids are resolved against the current hero map, so the grid and might view show the
        // latest hero data.
        List<MsgHero> heroList = heroes.GetHeroes(data.party.Hero_ids);
        UIGridModel memberModel = new UIGridModel(this, heroList, true, 2);
        memberGrid.SetModel(memberModel);
        MsgField field = Net.Instance.GetField(data.party.Field_id).Field;
        // The view is reset to the field's recommended might before heroes are added one by one,
        // so a refresh does not count the same heroes twice.
        mightView.ResetMight(field.Recommended_might);
        heroList.ForEach(delegate(MsgHero hero) {
            mightView.AddHero(hero);
        });
    }
    protected override void PostClose() {
    }

    public static void Open(ExpeditionPopupData data, System.Action<ExpeditionPopup> callback = null)
    {
        PopupManager.Open<ExpeditionPopup>(data, callback);
    }

    private void OnHeroChanged()
    {
        // Rebuilds the contents from the stored seed after any hero change.
        this.RefreshSeed(this.data);
    }

    /// <summary>
    /// A hero is disabled when its status is AGONY or its Hp is zero or below, e.g. Hp 0 with any
    /// other status is still disabled; the message stays empty in every case.
    /// </summary>
    public static HeroCellStatus ExpeditionFilter(MsgHero hero)
    {
        HeroStatus heroStatus = hero.GetStatus();
        bool enabled = true;
        string message = string.Empty;
        if (heroStatus == HeroStatus.AGONY)
        {
            enabled = false;
        }
        else if (hero.Hp <= 0L)
        {
            enabled = false;
        }

        return new HeroCellStatus(enabled, message, heroStatus);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.EXPLORE;
    }
}

/// <summary>
/// Seed passed from the explore banner into ExpeditionPopup.Open.
/// </summary>
public class ExpeditionPopupData
{
    public SpawnBannerState state;
    public MsgParty party;
    public int refreshCost;

    public ExpeditionPopupData(SpawnBannerState state, MsgParty party, int refreshCost)
    {
        this.state = state;
        this.party = party;
        this.refreshCost = refreshCost;
    }
}
