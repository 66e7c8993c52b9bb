/*
 * Status tab that loads the world boss info and shows the player's damage rank and count rank as
 * plain numbers; its show button opens WorldBossMemberPopup.
 */
using UnityEngine;
using com.evlalix.network;

public class WorldBossStatusTab : UITab {
    public UILabel damageRank;
    public UILabel countRank;
    public UIButton showButton;
    public valvanor.ngui.UIGridLayout damageRankGrid;
    public valvanor.ngui.UIGridLayout damagePercentGrid;
    public valvanor.ngui.UIGridLayout countRankGrid;
    public valvanor.ngui.UIGridLayout countPercentGrid;

    MsgWorldbossInfoResponse res;

    protected override void Init() {
        showButton.SetCallback(WorldBossMemberPopup.Open);
    }
    
    protected override void GetContents(object seed, System.Action callback) {
        // res is stored before callback runs, since SetContents reads both ranks from it.
        Net.Instance.GetWorldBossInfo((MsgWorldbossInfoResponse res) =>{
            this.res = res;
            callback.Call();
        });
    }
    
    protected override void SetContents() {
    	damageRank.SetPlainNumber(res.Damage_rank);
		countRank.SetPlainNumber(res.Count_rank);
    }

    protected override void PreOpen() {
	}

    protected override void PostClose() {
    }
}
