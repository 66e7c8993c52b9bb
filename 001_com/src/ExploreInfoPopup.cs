/*
 * Shows a field's details before exploring: boss, rewards, clear mission, progress and stars, with
 * violet banners marking super-boss fields. The field comes in as the seed, and SetContents fills
 * everything from it except the title. The title waits on an async map request for the current
 * area's name. The explore button only closes the popup, while the cleanup button rechecks the
 * sweep conditions before opening CleanupOrderPopup.
 */
using System;
using DaikonForge.Tween;
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;
using NetworkProtocol = com.evlalix.network.Net;

public class ExploreInfoPopup : PopupBase
	{
		public const string EXPLORE_BUTTON = "explore_btn";
		
		public const string CLEANUP_BUTTON  = "cleanup_btn";

		public const string BANER_URL = "${CDN}/res/ui/icon/{0}.png";

		// ============
		public UIProgressBar progressBar;

		public UISprite rightBaner;
		
		public UISprite leftBaner;
		
		public TexLoader bossIcon;

		public UILabel destText;
		
		public UILabel stageTitle;

		public UILabel infoTxt;

		public HeroThumbnail bossThumb;
		
		public UIGridLayout rwdGrid;

		public Information superBossInfo;

		public StageClearStar star;

		public UILabel labelBossName;
		public UILabel labelGrade;
		public UILabel labelStatus;
		public UISprite spriteUnit;

		public ObjSwitch switch_btn;

		// ============

		private MsgField field;

		protected override void Init (UIWindow window)
		{
			window.AddCallback(EXPLORE_BUTTON,Close);
			window.AddCallback(CLEANUP_BUTTON,OnCleanup);
		}
		
		protected override void PreOpen ()
		{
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
			callback.Call();
		}
		
		protected override void SetContents ()
		{
			// The title is set when the map response arrives, so it can appear after the rest of
			// the content. The area is matched by ExploreMapScene.areaId.
			NetworkProtocol.Instance.EnterExploreMap(Net.Instance.GetMapMode(), res =>
				{
				var areaSimple = res.Area_simples.Find(a => a.Area_id.EqualsEx(ExploreMapScene.areaId));
			
				var cur = areaSimple.Round + 1;
				var max = 5;
				var dest_cute = cur > max ? max : cur;

				// The stage number uses the same wrap to 1 to 10, so a suffix of 14 shows as 4.
				UILabelEx.SetText(stageTitle, "{0} {1} {2}", areaSimple.Name, Message.Get("8046"), (field.Field_id.GetSuffixNumber()-1)%10+1);

			},null);
			
			TexLoaderEx.SetBossIcon(bossIcon, field);

			// A non-null super-boss card id marks a super-boss field. It picks the banner sprite
			// and info text and shows the super-boss panel.
			var isSuper = field.Super_boss_card_id != null;
			var banner_url = isSuper ? "banner_rib_violet" : "banner_rib_yellow";

			rightBaner.spriteName = banner_url;
			leftBaner.spriteName = banner_url;
			
			UILabelEx.SetText(infoTxt,Message.Get(isSuper ? "2813" : "2811"));

			superBossInfo.Init(Message.Get("2813"),Message.Get("2814"));
			superBossInfo.SetActiveEx(isSuper);

			bossThumb.SetThumbnail(field.Boss_hero.Card_id, field.Boss_hero.Grade,0);
			bossThumb.level.SetLevel(field.Boss_hero.Level);
			bossThumb.unit.SetUnitTypeIcon(field.Boss_hero.Type_unit);

			labelBossName.SetText("Lv.{0}  {1}  {2}",field.Boss_hero.Level, field.Boss_hero.Nick, field.Boss_hero.Name);
			labelGrade.SetText("{0}: {1}",Message.Get("2955"), Message.Get(field.Boss_hero.Grade));
			labelStatus.SetText("{0}: {1}",Message.Get("5826"), Message.Get(field.Boss_hero.Type_unit));
			spriteUnit.SetUnitTypeIcon(field.Boss_hero.Type_unit);

			rwdGrid.SetModel<MsgReward>(this,field.Random_rewards);

			destText.SetText(field.Clear_mission);

			// A zero maximum shows an empty bar, as 0 of 1, instead of passing zero as the total.
			if(field.Pioneer_point_max == 0)
			{
				progressBar.SetValue(0,1);
			}else{
				progressBar.SetValue(field.Pioneer_point,field.Pioneer_point_max);
			}
			
			star.SetStar(field.Clear_stars);

			// Picks which button set shows, based on whether sweeping is available.
			switch_btn.Set(field.Sweep_available);
		}

		private void OnCleanup()
		{
			// The requirements are read fresh from the map response. The lord's level must reach
			// the sweep level, and then the field needs exactly 3 clear stars. Each failed check
			// shows its own message in place of the order popup.
			Net.Instance.EnterExploreMap(Net.Instance.GetMapMode(), res =>
				{
					var lv = res.Sweep_need_villains_lv;
					if(lv <= Net.Instance.GetLord().Villains_level)
					{
						if(field.Clear_stars == 3)
						{
							CleanupOrderPopup.Open(field,null);
						}else{
							TitleMessagePopup.OpenTitleMessagePopup(null,Message.Get("5860"));
						}
					}else{
						TitleMessagePopup.OpenTitleMessagePopup(null,Message.Get("5855",lv));
					}
			},null);
		}
		
		public override TopMenu.UI_MODE GetUiMode()
		{
			return TopMenu.UI_MODE.STAY;
		}
		
		public static void Open(MsgField field, Action<ExploreInfoPopup> callback = null)
		{
			PopupManager.Open<ExploreInfoPopup>(field, callback);
		}
	}
