/*
 * Shows the player's head hero as a villain boss: its portrait, level, villain grade, fame
 * progress, and the current, previous and next grade entries from the villain settings table.
 * GetContents caches the lord from Net, and SetContents passes it to RefreshContents, which fills
 * the labels and hands the grade entries to SetBossUpgrade. The "lord.changed" event and a
 * finished upgrade both redraw through Refresh. OnUpgrade chains the upgrade confirmation popup, a
 * fame check, an inventory fetch, a gem check and the server upgrade call, and opens a level-up
 * popup before refreshing.
 */
using com.evlalix.network;
using valvanor;
using valvanor.ngui;
using valvanor.scene;
using System;
using UnityEngine;

[RequireComponent(typeof(ButtonHandler))]
public class LordTab : UITab
{
	private const string CAPTAIN_BUTTON = "captain_btn";
	private const string UPGRADE_BUTTON = "upgrade_btn";
	private const string INFO_BUTTON = "info_btn";

	public HeroSkeletonView leadHeroView;
	public UILabel heroName;
	public UILabel cityName;
	public UILabel villainPoint;
	public UILabel bossLevel;
	public UILabel villainGrade;

	public ObjSwitch skul;
	public UIProgressBar fameBar;
	public UILabel bossFame;

	public HeroGradeView heroGrade;

	public HeroGradeView targetSkul;
	public UILabel targetEffect1; 
	public UILabel targetEffect2;

	public HeroGradeView upgradeSkul;
	public UILabel upgradeEffect1;
	public UILabel upgradeEffect2;

	public ObjSwitch conditionSwitch;

	public UIGridLayout grid;

	/// <summary>
	/// Lord snapshot taken in GetContents; OnUpgrade reads the head hero id from it, both when it
	/// opens the popup and later inside its callbacks.
	/// </summary>
	MsgLord lord;

	protected override void Init()
	{
		this.buttons.AddCallback(CAPTAIN_BUTTON, OnChangeHero);
		this.buttons.AddCallback(UPGRADE_BUTTON, OnUpgrade);
		this.buttons.AddCallback(INFO_BUTTON, OnInfo);
		// Lets server-side lord updates redraw the tab without reopening it.
		this.RegisterEvent ("lord.changed", this.Refresh);             

		// The upgrade button stays visible, but it is only made active once the tutorial unlock
		// "hero_promote_btn" has been reached.
		bool active = Singleton<TutorialManager>.Instance.IsUnlocked("hero_promote_btn");
		UIButtonEx.SetButtonActive (this.buttons.GetButton(UPGRADE_BUTTON), active, true);
	}

	protected override void PreOpen()
	{
	}

	protected override void GetContents(object seed, Action callback)
	{
		// Reads already loaded data, so the callback runs at once and SetContents follows with
		// this value.
		this.lord = Net.Instance.GetLord();
		callback();
	}

	protected override void SetContents()
	{
		RefreshContents(this.lord);
	}

	protected override void PostClose()
	{
	}

	private void RefreshContents(MsgLord lord)
	{
		var heroes = Net.Instance.GetHeroes();
		var head = heroes.GetMyHero(lord.Head_hero_id);
        var setting = Net.Instance.GetSetting();

		// When GetHeadHeroChanged is below 1, the name is cleared and the skeleton view released,
		// but the fame and level labels below are still filled from head.
		if (Net.Instance.GetHeadHeroChanged() >= 1)
		{
			leadHeroView.Load(head);
			leadHeroView.FlipX(true);
			this.heroName.SetText(head.Name);
		}
		else
		{
			this.heroName.SetText(string.Empty);
			this.leadHeroView.Release();
		}

		this.cityName.SetText(Message.Get("8058"), lord.Name);
		this.villainPoint.SetText("{0:N0}", head.Villain_fame);

		var skulAmount = head.Villain_fame;
		var skulMax = 0;

		this.bossLevel.SetText("[ffff00]{0}[-]/{1}", head.Level, head.Level_max);
		this.heroGrade.SetGradeVillain(head.Grade, head.Villain_grade);

		// The villain entry for the hero's current grade supplies the title and Fame_max, which is
		// the denominator of the fame bar and of the "fame / max" label.
		var headInfo = VillainUpgradePopup.GetVillainInfo(head.Villain_grade);
		this.villainGrade.SetText("{0}", headInfo.Title);

		skulMax = headInfo.Fame_max;
		this.fameBar.SetValue(skulAmount, skulMax);
		this.bossFame.SetText("{0:N0} / {1:N0}", head.Villain_fame, headInfo.Fame_max);

        this.SetBossUpgrade(headInfo, head);
	}

	void SetBossUpgrade(MsgHeroVillain info, MsgHero head)
	{
		this.targetSkul.SetGradeVillain(info.Card_grade, info.Grade);
		this.targetEffect1.SetText(info.Title);
		// The entry one grade below supplies the fame figure shown for the current grade. At the
		// lowest grade there is no such entry and the line is left blank.
		var prev = VillainUpgradePopup.GetVillainInfo(head.Villain_grade - 1);
		if (prev != null)
		{
			this.targetEffect2.SetText("[D6DEA2]{0}: {1}[-] [e55602]{2:N0}[-]", Message.Get("3239"), Message.Get("2928"), prev.Fame_max);	
		}
		else
		{
			this.targetEffect2.SetText(string.Empty);	
		}
		
		var next = VillainUpgradePopup.GetVillainInfo(head.Villain_grade + 1);
		// Grade + 1 exists: the next grade and its promote costs are shown. Grade + 1 is missing:
		// the current grade counts as the top and the switch shows "max". Both branches show the
		// current Fame_max as the upgrade figure.
		if (next != null)
		{
			this.upgradeSkul.SetGradeVillain(next.Card_grade, next.Grade);

			this.upgradeEffect1.SetText(next.Title);
			this.upgradeEffect2.SetText("[D6DEA2]{0}: {1}[-] [e55602]{2:N0}[-]", Message.Get("3239"), Message.Get("2928"), info.Fame_max);	

			conditionSwitch.Set("enable");
			this.grid.SetModel(this, info.Promote_costs);		
		}
		else
		{
			this.upgradeSkul.SetGrade(info.Card_grade);
			
			this.upgradeEffect1.SetText( info.Title);
			this.upgradeEffect2.SetText("[D6DEA2]{0}: {1}[-] [e55602]{2:N0}[-]", Message.Get("3239"), Message.Get("2928"), info.Fame_max);	

			conditionSwitch.Set("max");
		}
	}

	/// <summary>
	/// Builds on the general selectable filter. A hero that would be selectable but is the lord's
	/// current head hero is marked LEADER, given a message and made unselectable.
	/// </summary>
	public static HeroCellStatus LeaderSelectableFilter(MsgHero hero)
	{
		HeroCellStatus filter = HeroSelectView.AllSelectableFilter(hero);
		if (filter.selectable && hero.Id == Net.Instance.GetLord().Head_hero_id)
		{
			filter.status = HeroStatus.LEADER;
			filter.message = Message.Get("5702");
			filter.selectable = false;

		}
		return filter;
	}

	void OnChangeHero()
	{
		// Opens a single-pick hero list sorted by best. Only an OK with a chosen hero sends
		// SetHeadHero, which redraws through RefreshContents when it returns.
		HeroNewSelectPopup.Open(
			HERO_SELECT_VIEW_TYPE.CAPTAIN_CHANGE,
			null,
			new HeroCellFilter(HeroSelectView.AllSelectableFilter),
			1,
			HeroNewSelectView.GetAllSortItems(HeroSortType.Best),
			delegate(HeroNewSelectPopup p)
			{
				var hero = p.selectView.GetSelectedHero(0);
				if (p.IsOk() && hero != null)
				{
					Net.Instance.SetHeadHero(hero.Id, RefreshContents);
				}
			});
	}

	void OnChangeName()
	{
		Net.Instance.GetInventory(res =>
			{
				var item = res.GetItem(ItemId.ITEM013);
				// A zero count of ITEM013 shows a warning. Any other count opens the name popup.
				if (item.GetCount() == 0)
				{
					MessagePopup.OpenMessage(
						"WARNING",
						"Item count is 0",
						"OK",
						null);
				}
				else
				{
					LordNamePopup.Open(false, null);

				}
			}, null);
	}

	public void OnUpgrade()
	{
		VillainUpgradePopup.Open(this.lord.Head_hero_id, delegate(VillainUpgradePopup p) {		
			string buttonId = p.GetClickedButton();
			if (buttonId == VillainUpgradePopup.OK_BUTTON)
			{
				var heroes = Net.Instance.GetHeroes();
				var head = heroes.GetMyHero(lord.Head_hero_id);
				// The popup's OK and cancel buttons both only close it, so the clicked button id
				// decides whether the upgrade goes ahead. The hero and its grade entry are read
				// again at that point.
				var info = VillainUpgradePopup.GetVillainInfo(head.Villain_grade);

				//if enough skul_maxpoints
				if (Net.Instance.CheckResourceEnough(0, NavigatorCondiType.BOSS_FAME, lord.Head_hero_id))
				{
					Net.Instance.GetInventory(delegate(MsgItemInventoryResponse inven)
					{
						// check if enough gems
						bool enoughGems = true;
						// Every promote cost must be covered by a gem with the same Cost_id. For
						// example, a cost needing 5 with 3 held sets the flag false and stops the
						// loop. A null gem list counts as zero held, so any cost above zero fails
						// and opens the gem navigator.
						foreach (var cost in info.Promote_costs)
						{
							var gem = inven.Gems != null ? inven.Gems.Find(g => g.Id == cost.Cost_id) : null;
							var qty = gem != null ? gem.Amount : 0;
							if (qty < cost.Need_count)
							{
								enoughGems = false;
								break;
							}
						}
						
						if (enoughGems)
						{
							Net.Instance.UpgradeVillain(this.lord.Head_hero_id, (MsgHeroVillainpromoteResponse res) =>
							                            {
								// The level-up popup gets the hero and its pre-upgrade grade
								// entry, and the tab redraws once that popup reports back.
								BossLevelUpPopup.Open(head, info, pp => {									
									
									//refresh bossLevel skulpoint skulMaxpoint
									this.Refresh();
								});
							}, null);
						}
						else
						{
							EventComponent.SendEvent("navigator.open", NavigatorCondiType.GEM);
						}
					}, null);
				}
			}
		});	
	}

	public void OnInfo()
	{
		BountyHunterPopup.Open(null);
	}
}
