/*
 * Confirmation popup for promoting a hero's villain grade. It shows the current grade entry next
 * to the next one, with the stat bonus and the acquired value highlighted, colours the fame
 * condition, and lists promote costs. At the top grade it disables OK and shows "max". Every
 * button only closes the popup, and callers read the clicked button id. GetVillainInfo is the
 * lookup into the settings table that LordTab also uses.
 */
using System;
using com.evlalix.network;
using valvanor;
using valvanor.ngui;
using valvanor.scene;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class VillainUpgradePopup : PopupBase
{
	public const string OK_BUTTON = "ok_btn";
	public const string CANCEL_BUTTON = "cancel_btn";

	public UILabel title;

	public ObjSwitch conditionSwitch;

	public UILabel textDetail;

	public UIGridLayout grid;

	public HeroGradeView targetSkul;
	public UILabel targetEffect1;
	public UILabel targetEffect2;

	public HeroGradeView upgradeSkul;
	public UILabel upgradeEffect1;
	public UILabel upgradeEffect2;

	string hero_id;

	public UILabel targetFame;
	public UILabel upgradeFame;
	public UILabel upgradeCondition;

	protected override void Init(UIWindow window)
	{
		// Closing on OK does not upgrade anything. The caller's callback checks GetClickedButton
		// for OK_BUTTON and does the work.
		window.AddCallback(OK_BUTTON, () => Close());
		window.AddCallback(CANCEL_BUTTON, () => Close());
		window.AddCallback(BTN_CLOSE, () => Close());
	}
		
	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}

	protected override void SetContentsLazy() {}
	protected override void PostClose() { }

	protected override void GetContents(object seed, Action callback)
	{
		// Open passes a hero id string as the seed. A seed that is not a string throws on this
		// cast.
		this.hero_id = (string)seed;
		callback();

	}

	protected override void SetContents()
	{		
		var heroes = Net.Instance.GetHeroes();
		var head = heroes.GetMyHero(hero_id);

		var info = VillainUpgradePopup.GetVillainInfo(head.Villain_grade);
		this.targetSkul.SetGradeVillain(info.Card_grade, info.Grade);
		this.targetEffect1.SetText(Message.Get("2071", info.Additional_stat));
		this.targetEffect2.SetText(Message.Get("2743", info.Acquired_sp));
		this.targetFame.SetText(Message.Get(info.Card_grade));

		var next = VillainUpgradePopup.GetVillainInfo(head.Villain_grade + 1);
		if (next != null)
		{
			this.upgradeSkul.SetGradeVillain(next.Card_grade, next.Grade);

			var addVal = string.Format("[00ff00]{0}[-]", next.Additional_stat);

			this.upgradeFame.SetText(Message.Get(next.Card_grade));

			this.upgradeEffect1.SetText(Message.Get("2071", addVal));

			var addVal2 = string.Format("[00ff00]{0}[-]", next.Acquired_sp);
			this.upgradeEffect2.SetText(Message.Get("2743", addVal2));

			var myFame = Net.Instance.GetLord().Gold;

			// Green text when the lord's gold value is strictly above the current grade's
			// Fame_max, red otherwise, including when it is equal.
			if (myFame > info.Fame_max)
			{
				this.upgradeCondition.SetText("[81D8A5]{0} {1:N0}[-]", Message.Get("5916"), info.Fame_max);
			}
			else
			{
				this.upgradeCondition.SetText("[F02F22]{0} {1:N0}[-]", Message.Get("5916"), info.Fame_max);
			}

			conditionSwitch.Set("enable");
			this.grid.SetModel(this, info.Promote_costs);		
		}
		else
		{
			// No entry for grade + 1 means the hero is at the top grade, so confirming is blocked.
			GetButton(OK_BUTTON).isEnabled = false;
			conditionSwitch.Set("max");
		}
	}

	public override PopupLayer GetLayer()
	{
		return PopupLayer.PRIORITY2;
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY ;
	}

	public static void Open(string hero_id, Action<VillainUpgradePopup> callback = null)
	{
		PopupManager.Open<VillainUpgradePopup>(hero_id, callback);
	}

	/// <summary>
	/// Linear search of the settings' Hero_villains that returns the first entry with a matching
	/// grade, or null when none matches. Callers use null to detect the grades below the lowest and
	/// above the highest.
	/// </summary>
	public static MsgHeroVillain GetVillainInfo(int grade)
	{
		var setting = Net.Instance.GetSetting();
		foreach (var i in setting.Hero_villains)
		{
			if (i.Grade == grade)
			{
				return i;
			}
		}
		return null;
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{ 
	}
}
