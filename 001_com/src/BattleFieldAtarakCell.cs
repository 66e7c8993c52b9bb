using UnityEngine;

/// <summary>
/// 뉴 배틀필드 - 지난 전투결과
/// </summary>
public class BattleFieldAtarakCell : MonoBehaviour {
	/// <summary>
	/// 최근 일주일 간 정복성공 횟수
	/// </summary>
	public UILabel recentHistory;
	public UIButton enterButton;
	public GameObject lockedConquest; //개방 테크 미달성 시 비활성되는 박스.
	public GameObject stateBox; //다음 정복 일정표.
	public TimerBar timeTxt; //다음 정복까지 남은 시간.
	public UILabel stateTxt;
	// Use this for initialization
	void Start () {
		gameObject.SetActive(true);
		EventDelegate.Set(enterButton.onClick, delegate{
			TransitionPopup.ChangeSceneWithHero("conquest",true);
		});


	}
	
	/// <summary>
	/// Shown only when the response names an opposing legion; a null Opp_legion hides the whole
	/// cell, so the enter button can't be reached without a rival.
	/// </summary>
	internal void Init(MsgLegionIndexResponse legionData) {
		this.gameObject.SetActive(legionData.Legion_pair.Opp_legion != null);

	}
}
