/*
 * Shows battle statistics in two sliding panels that are driven by animation clips. Init must run
 * first: it stores the report and builds one BattlePartyStat per side. Until Init runs, both
 * toggles return early. Opening a panel fills its grids and hides that side's hero UI and the raid
 * damage view. The raid damage view reappears only in RAID battles, and only once neither panel is
 * open.
 */
using UnityEngine;
using valvanor.ngui;

//*
// 전투 통계
//*
[RequireComponent(typeof(Animation))]
public class BattleStat : SingletonBehaviour<BattleStat>
{
	
	public UILabel defenseTitle, offenseTitle;
	public UIGridLayout defenseHeroUi, offenseHeroUi;
	public GameObject ui;
	public UIGridLayout offenseGrid, defenseGrid;
	public BattleDamageView raidDamage;
	
	public UIButton leftButton, rightButton, leftCloseButton, rightCloseButton;
	[AnimationClipListing]
	public AnimationClip leftShow;
	[AnimationClipListing]
	public AnimationClip leftHide;
	[AnimationClipListing]
	public AnimationClip rightShow;
	[AnimationClipListing]
	public AnimationClip rightHide;
	
	public RaidBuff raidBuff;
	
	private MsgBattleReport report;
	private BattlePartyStat offenseStat, defenseStat;
	private Animation anim;
	private bool showLeft, showRight;
	
	protected override void AwakeImpl() {
		// RequireComponent guarantees this Animation exists, and every toggle plays its clips
		// through it.
		anim = GetComponent<Animation>();
	}
	
	protected override void OnDestroyImpl() {
		
	}
	
	public void Init(MsgBattleReport report)
	{
		this.report = report;
		// Each side's stats take that side's party first and the opposing party second, so the two
		// calls swap the arguments.
		offenseStat = new BattlePartyStat(report.Battle_party_attack, report.Battle_party_defense);
		defenseStat = new BattlePartyStat(report.Battle_party_defense, report.Battle_party_attack);
		raidBuff.Init(report);
		raidDamage.Init(report);
		raidDamage.SetActiveEx(report.Type_battle == "RAID");
	}
	
	void OnEnable() {
	}
	
	void OnDisable() {
	}
	
	void ToggleLeft() {
		if(BattleScene.data.Interactive) {
			return;
		}

		if(report == null) {
			return;
		}
		
		// Toggling is blocked only when a tutorial battle id is set and equals this report's id.
		// For example, BattleId "A" with ReportId "A" blocks it, while a null BattleId never does.
		bool isTutorial = Singleton<TutorialManager>.Instance.BattleId != null;
		bool isCurrentBattle = Singleton<TutorialManager>.Instance.BattleId == BattleScene.data.ReportId;
		if(isTutorial && isCurrentBattle) {
			return;
		}
		
		showLeft = !showLeft;
		if(showLeft)
		{
			anim.PlayIgnoreScale(leftShow.name);
			// Opening the left panel refreshes both grids, while opening the right panel refreshes
			// only the defense grid.
			offenseGrid.SetModel(this, offenseStat.GetAllStatData());
			defenseGrid.SetModel(this, defenseStat.GetAllStatData());
			raidDamage.SetActiveEx(false);
			offenseHeroUi.SetActiveEx(false);
		} else {
			anim.PlayIgnoreScale(leftHide.name);
			offenseHeroUi.SetActiveEx(true);
			// Raid damage returns only if the right panel is also closed. If both panels were open
			// and this one closes, the view stays hidden.
			raidDamage.SetActiveEx(!showRight && report.Type_battle == "RAID");
		}
	}
	
	void ToggleRight()
	{
		if(this.report == null) {
			return;
		}
		
		bool isTutorial = Singleton<TutorialManager>.Instance.BattleId != null;
		bool isCurrentBattle = Singleton<TutorialManager>.Instance.BattleId == BattleScene.data.ReportId;
		if(isTutorial && isCurrentBattle) {
			return;
		}

		showRight = !showRight;
		if(showRight)
		{
			anim.PlayIgnoreScale(rightShow.name);
			defenseGrid.SetModel(this, defenseStat.GetAllStatData());
			raidDamage.SetActiveEx(false);
			defenseHeroUi.SetActiveEx(false);
		} else {
			anim.PlayIgnoreScale(rightHide.name);
			defenseHeroUi.SetActiveEx(true);
			// Mirrors the left panel: raid damage reappears only when the left panel is closed and
			// the battle is a raid.
			raidDamage.SetActiveEx(!showLeft && report.Type_battle == "RAID");
		}
	}
	
	public void Hide() {
	}
	
	void OnHit(object o)
	{
	}
	
	/// <summary>
	/// True while either panel is open.
	/// </summary>
	public bool IsVisible() {
		return showLeft || showRight;
	}
	
	public BattlePartyStat GetBattlePartyOffense() {
		return offenseStat;
	}
	
	public BattlePartyStat GetBattlePartyDefense() {
		return defenseStat;
	}

	public BattlePartyStat GetEnemyParty() {
		return null;
	}
	
	public bool IsContainHero(string heroId) {
		return false;
	}
}
