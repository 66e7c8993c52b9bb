/*
 * Lets the player pick a hero to sweep a cleared field, then sends the sweep request. The field
 * arrives as the seed, and SetContents shows its name, AP cost and possible rewards. PrePluss
 * opens a hero picker filtered by StatFilter. A confirmed pick stores selHero and enables the
 * cleanup button, which PreOpen disabled, so that button only reaches OnCleanUp after a hero is
 * set. The sweep result opens CleanupResultPopup, and closing it refreshes the thumbnail.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;
using JsonManager = LitJson.JsonMapper;

public class CleanupOrderPopup : PopupBase
	{
		public const string PLUSS_BUTTON = "pluss_btn";
		public const string CLEANUP_BUTTON  = "cleanup_btn";

		public const string BANER_URL = "${CDN}/res/ui/icon/{0}.png";

		// ===============
		public UILabel labelName;
		public UILabel labelAp;

		public HeroThumbnail thumb;
		public UIButton btn_thumb;
		
		public UIGridLayout rwdGrid;

		public ObjSwitch switch_select;

		public UILabel labelHeroLv;
		public UILabel labelHeroName;

		// ==============

		private MsgField field;
		private MsgHero selHero;

		protected override void Init (UIWindow window)
		{
			window.AddCallback(PLUSS_BUTTON,PrePluss);
			window.AddCallback(CLEANUP_BUTTON,OnCleanUp);

			btn_thumb.SetCallback(PrePluss);
		}
		
		protected override void PreOpen ()
		{
			window.GetButton(CLEANUP_BUTTON).SetButtonActive(false);
		}
		
		protected override void PostOpen ()
		{
		}
		
		protected override void PreClose ()
		{
		}
		
		protected override void PostClose ()
		{

		}
		
		protected override void SetContentsLazy ()
		{
		}
		
		protected override void OnFocusImpl(bool focus, System.Object triggerObj)
		{
		}
		
		protected override void GetContents(System.Object seed, Action callback)
		{
			field = seed as MsgField;
			switch_select.Set(false);
			callback.Call();
		}
		
		protected override void SetContents ()
		{
			// The shown number wraps the field id's suffix into 1 to 10. A suffix of 23 gives (22
			// % 10) + 1 = 3, and a suffix of 10 stays 10.
			UILabelEx.SetText(labelName, "{0} {1}", field.Name, (field.Field_id.GetSuffixNumber()-1)%10+1);
			UILabelEx.SetNumber(labelAp, (long)field.Sweep_need_ap);
			rwdGrid.SetModel<MsgReward>(this, field.Sweep_random_rewards);
		}

		private HeroCellStatus StatFilter(MsgHero hero)
		{
			// Heroes the default filter already rejects stay rejected. Any other hero is
			// selectable only when its might reaches the field's sweep requirement, so might 900
			// against a requirement of 1000 is refused.
			var s = HeroSelectView.DefaultSelectableFilter(hero);
			if (s.selectable)
			{
				var m = hero.GetMight();
				s.selectable = m >= field.Sweep_need_might;
			}
			return s;
		}

		private void PrePluss()
		{
			HeroNewSelectPopup.Open(HERO_SELECT_VIEW_TYPE.SWEEP, field.Sweep_need_might, new HeroCellFilter(StatFilter), 1, HeroNewSelectView.GetAllSortItems(HeroSortType.Best),p=>
				{
					if(p.IsOk())
					{
						selHero = p.selectView.GetSelectedHero(0);
						switch_select.Set(true);
						thumb.SetHero(selHero);

						labelHeroLv.SetLevel(selHero.Level);
						UILabelEx.SetText(labelHeroName, selHero.Name);
						window.GetButton(CLEANUP_BUTTON).SetButtonActive(true);
					}
				});
		}

		private void OnCleanUp()
		{
			var lv = Net.Instance.GetLandArea();
			// A field with a super boss needs a remaining super-boss chance. At zero, a message is
			// shown and no request is sent.
			if(field.Super_boss_card_id != null && lv.Super_boss_chance_remains == 0)
			{
				TitleMessagePopup.OpenTitleMessagePopup(null,Message.Get("5915"));
				return;
			}
			Net.Instance.ExploreCleanup(field.Field_id,selHero.Id, res =>
			{
				CleanupResultPopup.Open(new CleanupResultPopupData(res,field),p=>
				{
						thumb.SetHero(selHero);
				});
			},null);
		}

		public static void Open(MsgField field, Action<CleanupOrderPopup> callback = null)
		{
			PopupManager.Open<CleanupOrderPopup>(field, callback);
		}
		
		public override TopMenu.UI_MODE GetUiMode()
		{
			return TopMenu.UI_MODE.STAY;
		}
	}
