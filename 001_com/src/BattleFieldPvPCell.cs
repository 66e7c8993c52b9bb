using UnityEngine;

/// <summary>
/// 뉴 배틀필드 - 지난 전투결과
/// </summary>
public class BattleFieldPvPCell : MonoBehaviour {
	public UILabel recent;
	public UIButton enterButton;
	internal void Init(MsgLegionIndexResponse legionData) {
		// Same visibility rule as the conquest cell: hidden while there is no opposing legion.
		this.gameObject.SetActive(legionData.Legion_pair.Opp_legion != null);
	}
}
