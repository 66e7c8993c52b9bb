/*
 * Draws one den slot in the grid: the slot name, plus the lord, reward and a ticking defence bar
 * when the slot is occupied. InitCell and RefreshCell draw the same way, but RefreshCell acts only
 * for a matching slot id. Tapping fetches fresh den info, opens DenSlotPopup for this slot, and
 * refreshes the DenScene container when the popup calls back.
 */
using valvanor;
using valvanor.ngui;
using valvanor.scene;
using System.Collections;
using UnityEngine;
using com.evlalix.network;

public class DenSlotCell : UIGridCell {
    public UILabel title;
    public UILabel lordName;
    public UILabel defenseTime;
    public UILabel reward;
    public ObjSwitch obj_switch;
    public UIButton slotBtn;

    public TexLoader rewardIcon;
    public UIProgressBar defenseBar;

    MsgDenSlotInfo slotInfo;
    DenSlotCellData data;

    public GameObject king_effect;
    public TexLoader thumb;

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    protected override void InitCell (object val) {
        // Cells are reused, so any timer left from the previous slot is stopped before a new one
        // starts.
        StopAllCoroutines();

        data = val as DenSlotCellData;
        slotInfo = data.slotInfo;

        UIButtonEx.SetCallback(slotBtn, OnSlotBtn);

        title.text = slotInfo.Slot_name;

        // The effect is cleared first and re-enabled only for a king slot, since a reused cell may
        // still be showing it.
        king_effect.SetActiveEx(false);


        if (!slotInfo.Is_empty)
        {
            obj_switch.Set(true);
            thumb.SetHeroThumbnail(slotInfo.Lord_simple.Head_hero_card_id);
            lordName.text = slotInfo.Lord_simple.Lord_name;

            rewardIcon.SetRewardIcon(slotInfo.Reward_type);
            reward.SetText("x {0}", slotInfo.Accumulate_amount.ToString());

            if (data.AmIKing)
            {
                king_effect.SetActiveEx(true);
            }            

            StartCoroutine(CheckSeizeTime(slotInfo.Current_defence_time, slotInfo.Max_defence_time));
        }
        else
        {
            obj_switch.Set(false);
        }
    }

    void RefreshCell(object o)
    {
        MsgDenSlotInfo slotInfo = o as MsgDenSlotInfo;

        // Updates for other slots, or objects of another type, are ignored.
        if (slotInfo == null || slotInfo.Slot_id != data.slotInfo.Slot_id)
        {
            return;
        }

        StopAllCoroutines();

        king_effect.SetActiveEx(false);


        data.slotInfo = slotInfo;
        slotInfo = data.slotInfo;

        title.text = slotInfo.Slot_name;

        if (!slotInfo.Is_empty)
        {
            obj_switch.Set(true);
            thumb.SetHeroThumbnail(slotInfo.Lord_simple.Head_hero_card_id);
            lordName.text = slotInfo.Lord_simple.Lord_name;

            rewardIcon.SetRewardIcon(slotInfo.Reward_type);
            reward.SetText("x {0}", slotInfo.Accumulate_amount.ToString());
            reward.SetText("x {0}", slotInfo.Accumulate_amount.ToString());

            if (data.AmIKing)
            {
                king_effect.SetActiveEx(true);
            }

            StartCoroutine(CheckSeizeTime(slotInfo.Current_defence_time, slotInfo.Max_defence_time));
        }
        else
        {
            obj_switch.Set(false);
        }
    }

    void OnSlotBtn()
    {
        Net.Instance.GetDenInfo(delegate (MsgDenIndexResponse res)
        {
            foreach(MsgDenSlotInfo info in res.Slot_infos)
            {
                if(info.Slot_id == slotInfo.Slot_id)
                {
                    // The fee and accumulation limit come from the fresh response, while the
                    // cooldown and king flag are kept from the old cell data.
                    data = new DenSlotCellData(info, res.Admission_fee, res.Slot_accumulation_limit, data.attack_cooltime, data.AmIKing);
                    slotInfo = data.slotInfo;

                    DenSlotPopup.Open(data, 
                        (DenSlotPopup popup) => { this.GetContainer<DenScene>().RefreshContents(); });
                }
            }
        });
    }

    void OnDenPopupDenSlotTapped(DenSlotPopup popup)
    {
        this.GetContainer<DenScene>().RefreshContents();
    }

    /// <summary>
    /// i counts steps of 0.2 s, starting at currentTime*5 and rising by 1 per step. The UI updates
    /// when i is a multiple of 5, so the bar value i/5 rises by one every five steps. Example:
    /// currentTime 125 and maxTime 600 show the bar at 125/600 and pass i/300 = 2 to the label. The
    /// loop ends once i passes 3000, or when the bar is no longer active and enabled.
    /// </summary>
    IEnumerator CheckSeizeTime(int currentTime, int maxTime)
    {
        int i = currentTime * 5;
        while(i <= maxTime*5)
        {            
            if(i % 5 == 0)
            {
                defenseBar.SetValue(i/5, maxTime);
                defenseTime.SetText(Message.Get("8026"), (i/300).ToString());
            }            

            yield return new WaitForSeconds(0.2f);

            if (defenseBar.isActiveAndEnabled == false)
            {
                yield break;
            }
            ++i;
        }
    }
}
