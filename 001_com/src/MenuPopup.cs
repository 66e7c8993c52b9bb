/*
 * Shows the player's lord profile and routes its buttons to other popups. Before opening, it
 * subscribes the head hero skeleton's click to OpenPalace and loads that hero; PostClose
 * unsubscribes it. SetContents fills the labels from Net's cached lord, legion and VIP data. The
 * name and intro editors call Refresh after a successful change. ShowNotice is a static entry that
 * the side menu also uses to show notice banners.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using config;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class MenuPopup : PopupBase
{
	public const string VIP_BUTTON = "vip";
    public const string	INFO_BUTTON = "info_btn";

	public HeroSkeletonView skel_view;
	public UILabel masterName;
    public UILabel bounty_total;
    public UILabel vip;
    public UILabel ranking;
    public UILabel raid;
    public UILabel bounty_lv;
    public UILabel guild_name;
    public UILabel labelIntro;
    public UILabel labelWarning;
    public UIProgressBar bar;
    public LegionEmblem emblem;
    public UILabel legion_name;
    public UIButton btnWarning;
    /// <summary>
    /// Head hero id set by LoadHeadHero, or empty when the warning button is shown instead.
    /// </summary>
    string head_id;

	#region Button

	public const string EDIT_BUTTON = "edit_btn";
    public const string INTRO_BUTTON = "intro_btn";
    public const string HELP_BUTTON = "help_btn";

    void OnAttendance() {
        AttendancePopup.Open(null);
    }
    
	void OnSlotMachine() {
        NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("2893")));
	}
	void onCollection()
    {
        Net.Instance.GetHeroWiki((res) =>
        {
            HeroCollectionPopup.Open(res, null);
        }, null);
	}
	void OnNotice()
    {
        ShowNotice(true);
    }
	/// <summary>
	/// Without force, a banner is kept only if the date stored under NOTICE_DATE plus its banner id
	/// differs from today's short date string, so a banner saved with today's date is skipped. With
	/// force, the whole server list is used. Always returns false.
	/// </summary>
	static public bool ShowNotice(bool force, Action callback = null)
	{
		List<MsgNoticeBanner> notice_banners = new List<MsgNoticeBanner>();
        if (Net.Instance.GetSetting().Url_setting.Notice_banners.IsNotEmpty())        
        {
            if( !force )
            {
                Net.Instance.GetSetting().Url_setting.Notice_banners.ForEach(
                    banner =>
                    {
                        if (config.ex.GamePrefs.GetString(PrefId.NOTICE_DATE + banner.Banner_id, string.Empty) != DateTime.Now.ToShortDateString())
                        {
                            notice_banners.Add(banner);
                        }
                    });
            }
            else
            {
                // Assigns the settings list itself, so the forced path hands the server's list
                // straight to the web view.
                notice_banners = Net.Instance.GetSetting().Url_setting.Notice_banners;
            }
        }
        
        // In review the web view is never used. A forced call shows a plain text notice, an
        // unforced call shows nothing, and the callback runs right away in both cases.
        if (!PlatformBridge.inReview)
        {
            // If no banner passes the filter, no web view opens and callback runs at once.
            if (notice_banners.IsNotEmpty())
            {
                // Passes !force as the first flag, so automatic and forced openings set it
                // differently.
                WebViewPopup.Open(new WebViewPopupData(!force, true, false, notice_banners), callback);
            }
            else
            {
                callback.Call();
            }
        }
        else
        {
            if (force)
            {
                NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("NOTICE_TEXT")));
            }
            callback.Call();
        }
        
        return false;
    }

	void OnChaosCube()
    {
		PopupManager.Open<ChaosCubePopup>();
	}
    void OnChangeName()
    {
        Net.Instance.GetInventory((res) =>
        {
            // The name editor needs at least one ITEM013 in the inventory; with none, a warning
            // shows and no editor opens.
            MsgItem editItem = res.GetItem(ItemId.ITEM013);
            if (editItem.GetCount() == 0)
            {
                MessagePopup.OpenMessage("WARNING", "2742", "OK", null);
            }
            else
            {
                LordNamePopup.Open(false,(p) =>
                {
                    // Refresh runs only when the editor reports success, so a cancelled edit
                    // leaves the labels as they are.
                    if (p.is_Success)
                    {
                        Refresh();
                    }
                });
            }
        },null);
    }
    void OnChangeIntro()
    {
        LordIntroPopup.Open((p) =>
        {
            if (p.is_Success)
            {
                Refresh();
            }
        });
    }

    // 전투력 대비 받은 공격 통계 현황
    void OnInfo()
    {
        BountyHunterPopup.Open(null);
    }
    void OnVipInfo()
    {
        VipInfoPopup.Open(null);
    }
    void OnHelp()
    {
        BountyRewardPopup.Open(null, null);
    }
    #endregion

    protected override void Init(UIWindow window)
	{
		window.AddCallback(EDIT_BUTTON, OnChangeName);
        window.AddCallback(INFO_BUTTON, OnInfo);
        window.AddCallback(INTRO_BUTTON, OnChangeIntro);
        window.AddCallback(VIP_BUTTON, OnVipInfo);
        window.AddCallback (HELP_BUTTON, OnHelp);
        // The warning button is wired once here, while the skeleton click handler is added on each
        // opening in PreOpen.
        btnWarning.SetCallback(OpenPalace);
    }


    
    
    protected override void PreOpen() 
    {
    	// Paired with the removal in PostClose; without that removal, each reopening would add
    	// another handler.
    	skel_view.clickCallback += OpenPalace;
		LoadHeadHero();		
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

		top_info = new TopMenuInfo(string.Empty);
		 
		callback();
	}
	protected override void SetContents()
	{
		var myLord = Net.Instance.GetLord();
        masterName.SetText(myLord.Name);
        // A non-empty family name is taken as legion membership. The placeholder guild label is
        // hidden, and the emblem and legion name come from GetMyLegion. Otherwise the placeholder
        // text shows and both legion widgets are hidden.
        if (myLord.Family_name !=null && myLord.Family_name.IsNotEmpty())
        {
            var myLegion = Net.Instance.GetMyLegion();
            guild_name.SetActiveEx(false);
            emblem.SetEmblem(myLegion);
            emblem.SetActiveEx(true);
            legion_name.SetText(myLegion.Name);
            legion_name.SetActiveEx(true);
        }
        else
        {
            guild_name.SetText(Message.Get("3193"));
            guild_name.SetActiveEx(true);
            emblem.SetActiveEx(false);
            legion_name.SetActiveEx(false);
        }
        var myVip = Net.Instance.GetVip();
        // Substring(3) drops the first three characters of the VIP name, so the name must be at
        // least three characters long.
        vip.SetText("VIP  {0}{1}", myVip.Name.Substring(3), Message.Get("2955"));
        ranking.SetPlainNumber(myLord.Rank);
        // Shows raid and PvP medals summed; for example, 12 raid medals and 30 PvP medals show 42.
        raid.SetPlainNumber(myLord.Medal_raid + myLord.Medal_pvp);
        bounty_total.SetNumber(myLord.Villains_fame);
        labelIntro.SetText(myLord.Desc);
        // Fills the progress bar with current fame against maximum fame.
        bar.SetValue(myLord.Villains_fame, myLord.Villains_fame_max);
        bounty_lv.SetLevel(myLord.Villains_level);
	}

	protected override void PostClose()
	{
		skel_view.clickCallback -= OpenPalace;
	}

	void LoadHeadHero()
	{
        var myLord = Net.Instance.GetLord();
        var heroes = Net.Instance.GetHeroes();
		btnWarning.gameObject.SetActive(false);
        var myHero = heroes.GetMyHero(myLord.Head_hero_id);
		// The skeleton is loaded only when GetHeadHeroChanged is at least 1. Otherwise the warning
		// button, hidden just above, is shown and leads to the palace.
		if ( Net.Instance.GetHeadHeroChanged() >= 1)
        {
			skel_view.Load(myHero);
			head_id = myLord.Head_hero_id;
		} else
        {
			btnWarning.gameObject.SetActive(true);

			head_id = string.Empty;
		}
	}

	void OpenPalace()
    {
		// The palace opens only once TutorialManager reports it unlocked. The menu closes first so
		// the palace replaces it.
		if (Singleton<TutorialManager>.Instance.IsUnlocked(CityId.palace))
        {
			Close();

			PalacePopup.Open((p)=>
            {

			});
		}
        else
        {
			MessagePopup.OpenMessage("WARNING", "2769", "OK", null);
		}
    }
    protected override void OnFocusImpl (bool focus, object triggerObj) {}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}
	#region Open
	public static void Open() 
	{
		PopupManager.Open<MenuPopup>();
	}
	#endregion
}
