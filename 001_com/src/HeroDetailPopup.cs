/*
 * Shows a hero's detail view in a popup, from either a live MsgHero or a hero wiki response. Open
 * and OpenRes wrap the source in a seed; GetContents stores it, and SetContents picks the tab and
 * fills the view.
 */
using System;
using valvanor.ngui;
using UnityEngine;
using valvanor.scene;
using com.evlalix.network;

public class HeroDetailPopupData
{
    /// <summary>
    /// Either a MsgHero or a MsgHeroWikisingleResponse; SetContents tells them apart by casting.
    /// </summary>
    public object hero;
	public bool readOnly;
	public bool isMonster;

	public HeroDetailPopupData(object hero, bool readOnly = false, bool isMonster = false)
	{
		this.hero = hero;
		this.readOnly = readOnly;
		this.isMonster = isMonster;
	}
}

public class HeroDetailPopup : PopupBase
{
    public HeroMainInfoView view;
	
	HeroDetailPopupData data;

	protected override void Init(UIWindow window)
	{
        RegisterEvent("hero.changed", OnHeroChanged);//绑定事件(侦听者模式)
	}
	
	protected override void PreOpen()
	{
	}
	
	protected override void PostOpen()
	{
	}
	
	protected override void PreClose()
	{
	}
	
	protected override void PostClose()
	{
	}
	
	protected override void SetContentsLazy()
	{
	}

    protected void OnHeroChanged()
    {
	}

	protected override void GetContents(object seed, Action callback)
	{
		data = seed as HeroDetailPopupData;
		callback();
	}
	
	protected override void SetContents()
	{
		view.SetViewTab(data.isMonster);
		MsgHero hero = data.hero as MsgHero;
		if(hero != null)
		{
			view.SetInfo(hero, data.readOnly, data.readOnly, true);
		}
		else
		{
			// Not a MsgHero, so it is read as a wiki response: its Hero_data is copied into a
			// fresh MsgHero and shown fully read-only.
			MsgHeroWikisingleResponse res = data.hero as MsgHeroWikisingleResponse;
			hero = new MsgHero();
			MsgHeroEx.ChangeHeroData(hero, res.Hero_data);
			view.SetInfo(hero, true, true, true);
		}
	}
	
    public static void Open(object hero, bool readOnly = false, bool isMonster = false, Action<HeroDetailPopup> callback = null)
	{
		PopupManager.Open<HeroDetailPopup>(new HeroDetailPopupData(hero, readOnly, isMonster), callback);
	}

	public static void OpenRes(MsgHeroWikisingleResponse res, Action<HeroDetailPopup> callback = null)
	{
		// Wiki entries always open read-only and not as a monster.
		PopupManager.Open<HeroDetailPopup>(new HeroDetailPopupData(res, true, false), callback);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
		
	}
}
