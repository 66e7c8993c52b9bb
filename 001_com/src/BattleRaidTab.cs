/*
 * Raid tab: GetContents fetches raid info and stores it, then SetContents sets contentSwitch from
 * the raid status and, depending on that status, fills the battle widgets or claims the reward.
 * Button callbacks are registered by name in Init.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

/// <summary>
/// 뉴 배틀필드 - 레이드
/// </summary>
[RequireComponent(typeof(ButtonHandler))]
public class BattleRaidTab : UITab {
	/// <summary>
	/// 레이드 활성 시 하위의 전체 content
	/// </summary>
	public ObjSwitch contentSwitch;
	/// <summary>
	/// contentSwitch.docked = 0 : 히스토리가 m개 이하 혹은 보상 지급 때까지
	/// ... 획득 보상은 팝업 : contentSwitch.docked = 1
	/// contentSwitch.docked = 2 : 레기온이 없음
	/// </summary>
	public UILabel raidTitle;
	public TimerBar raidTimer;
	public UIGridLayout raidMemberGrid;
	public UIProgressBar raidHpSlider;
	public UILabel raidHpValue;
	public LegionEmblem myEmblem;
	public LegionEmblem opEmblem;
	public UILabel myDamageRatio;
	public UILabel opDamageRatio;
	public UISprite damageGauge;
	public UIGridLayout raidHistoryGrid;


	MsgLegionRaidinfoResponse data;

	/// <summary>
	/// These names have to match the buttons that ButtonHandler finds under this tab.
	/// </summary>
	protected override void Init() {
		ButtonHandler buttons = GetComponent<ButtonHandler>();
		buttons.AddCallback("attackButton", OnAttack);
		buttons.AddCallback("totalAttackButton", OnTotalAttack);
		buttons.AddCallback("moreHistoryButton", OnHistory);
	}

	protected override void GetContents (object seed, System.Action callback)
	{
		Net.Instance.GetRaidInfo((MsgLegionRaidinfoResponse res) => {
			this.data = res;
			callback();
			
		});
	}

	/// <summary>
	/// Depends on the data stored by GetContents; the raid status picks the branch below.
	/// </summary>
	protected override void SetContents ()
	{
		RaidStatus status = data.GetStatus();
		contentSwitch.Set(status);
		if(status == RaidStatus.BATTLE) {
			raidTitle.SetText(data.Active_elite.Name);
			raidTimer.Init(LocalTime.GetRaidTimer(data));
			raidMemberGrid.SetModel(this, data.Active_elite.Heroes);
			raidHpSlider.SetValue(data.Active_elite.Hp, data.Active_elite.Hp_max);
			raidHpValue.SetPlainNumber(data.Active_elite.Hp);
			myEmblem.SetEmblem(data.Legion);
			opEmblem.SetEmblem(data.Opp_legion);
			// The opponent share is the rest of 100: 35 gives "35%" and "65%", and a gauge fill of
			// 0.35.
			myDamageRatio.SetText(data.Active_elite.Mylegion_damage_pct+"%");
			opDamageRatio.SetText((100 - data.Active_elite.Mylegion_damage_pct)+"%");
			damageGauge.fillAmount = data.Active_elite.Mylegion_damage_pct / 100f;
		} else if(status == RaidStatus.FLEE) {
			// On FLEE the reward is requested; when it answers, a notice shows for 2 seconds and
			// alerts are refreshed.
			Net.Instance.GetRaidReward(delegate(MsgLegionRaidrewardResponse rewardRes) {
					Notice.ShowNotice("1655", 2f, true, null);
					Net.Instance.RefreshAlert();

			});

		} else if(status != RaidStatus.NONE && status != RaidStatus.REWARD) {
			// Statuses other than BATTLE, FLEE, NONE and REWARD turn the switch off after it was
			// set from the status.
			contentSwitch.Set(false);
		}
	}
	protected override void PreOpen() {}
	protected override void PostClose() {}

	void OnAttack() {
	}
	void OnTotalAttack() {
	}
	void OnHistory() {
	}
}
