/*
 * Shows the den, with jackpot amounts in five labels and a grid of slots built from a den index
 * response. GetContents copies the response fields, and SetContents draws them. SetContents also
 * marks which of the player's heroes sit in slots held by the current lord, then sends
 * hero.changed. RefreshContents fetches fresh den info and redraws; it runs on the den.changed
 * event and when the history popup calls back.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class DenPopup : PopupBase
{
    public UIButton historyBtn;

    public UILabel goldLabel;
    public UILabel foodLabel;
    public UILabel energyLabel;
    public UILabel runeLabel;
    public UILabel moraleLabel;

    public UIGridLayout slotGrid;

    MsgDenIndexResponse res;
    MsgDenJackpotInfo jackpotInfo;
    int admission_fee;
    List<MsgDenSlotInfo> slotInfoList;
    
    protected override void Init(UIWindow window)
    {
        // Any den.changed event refetches from the server rather than using data carried by the
        // event.
        RegisterEvent("den.changed", RefreshContents);

        UIButtonEx.SetCallback(historyBtn, OnHistory);
    }

    protected override void PreOpen()
    {

    }

    protected override void PreClose()
    {

    }

    protected override void PostOpen()
    {


    }

    protected override void PostClose()
    {


    }
    
    protected override void SetContentsLazy()
    {


    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
    
    protected override void GetContents(object seed, System.Action callback)
    {
        res = seed as MsgDenIndexResponse;

        jackpotInfo = res.Jackpot_info;
        admission_fee = res.Admission_fee;
        slotInfoList = res.Slot_infos;

        callback();
    }

    protected override void SetContents()
    {

        // Without jackpot info, every label shows 0. The n0 format adds group separators and no
        // decimals, so 1234567 becomes 1,234,567 in an English culture.
        if(jackpotInfo != null)
        {
            goldLabel.SetText(string.Format("{0:n0}", jackpotInfo.Accumulate_gold));
            foodLabel.SetText(string.Format("{0:n0}", jackpotInfo.Accumulate_food));
            energyLabel.SetText(string.Format("{0:n0}", jackpotInfo.Reward_energy_amount));
            runeLabel.SetText(string.Format("{0:n0}", jackpotInfo.Reward_rune_amount));
            moraleLabel.SetText(string.Format("{0:n0}", jackpotInfo.Reward_morale_amount));
        }
        else
        {
            goldLabel.SetText(string.Format("{0:n0}", 0));
            foodLabel.SetText(string.Format("{0:n0}", 0));
            energyLabel.SetText(string.Format("{0:n0}", 0));
            runeLabel.SetText(string.Format("{0:n0}", 0));
            moraleLabel.SetText(string.Format("{0:n0}", 0));
        }
        
        List<DenSlotCellData> gridCellModel = new List<DenSlotCellData>();
        var heroMap = Net.Instance.GetHeroes();
        // ConvertAll with an identity lambda gives a new list holding the same entries.
        List<MsgHero> all_heroes = heroMap.GetHeroes().ConvertAll(h => h);
        
        // All den flags are cleared first so that heroes who left a slot lose the flag. The next
        // loop sets it again, by card id, for each hero in a non-empty slot owned by the current
        // lord.
        foreach (MsgHero hero in all_heroes)
        {
            if (hero.Is_in_den)
            {
                hero.Is_in_den = false;
            }
        }

        foreach(MsgDenSlotInfo denslot in slotInfoList)
        {            
            if(!denslot.Is_empty && denslot.Lord_simple.Lord_id == Net.Instance.GetLord().Id)
            {
                foreach(MsgHero hero in denslot.Heroes)
                {
                    foreach(MsgHero my_hero in all_heroes)
                    {
                        if(my_hero.Card_id == hero.Card_id)
                        {
                            my_hero.Is_in_den = true;
                        }
                    }
                }
            }
        }
        // The flags are written back before listeners are told of hero.changed.
        heroMap.UpdateHeroes(all_heroes, Net.Instance.GetLord().Name);
        EventComponent.SendEvent("hero.changed", heroMap);
        
        foreach(MsgDenSlotInfo slotInfo in slotInfoList)
        {
            bool is_king = false;

            // A slot counts as king only when it is occupied, GetBob returns a value, and the
            // occupant's lord id equals that value's Lord_id.
            if (!slotInfo.Is_empty && Net.Instance.GetBob() != null && slotInfo.Lord_simple.Lord_id == Net.Instance.GetBob().Lord_id)
            {
                is_king = true;
            }

            // Each cell gets the shared fee, accumulation limit and attack cooldown from the
            // response, alongside its own slot.
            DenSlotCellData data = new DenSlotCellData(slotInfo, admission_fee, res.Slot_accumulation_limit, res.Slot_attack_cooltime, is_king);
            gridCellModel.Add(data);
        }
        slotGrid.SetModel(this, gridCellModel);
    }
    
    public void RefreshContents()
    {
        // This is the same field copy as GetContents, but from a fresh server response.
        // SetContents then redraws the labels, hero flags and grid.
        Net.Instance.GetDenInfo(delegate (MsgDenIndexResponse res)
        {
            this.res = res;

            jackpotInfo = res.Jackpot_info;
            admission_fee = res.Admission_fee;
            slotInfoList = res.Slot_infos;

            SetContents();
        });
    }
    




    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.EXPLORE_MAP;
    }

    void OnHistory()
    {
        // Opens the history popup with the fetched data, and its callback refreshes this popup.
        Net.Instance.GetDenHistory(delegate (MsgDenHistoryResponse res)
        {
            DenHistoryPopup.Open(res, 
                delegate (DenHistoryPopup callback) {
                    RefreshContents();
                });
        });
    }

    public static void Open(MsgDenIndexResponse data, System.Action<DenPopup> callback = null)
    {
        PopupManager.Open<DenPopup>(data, callback);
    }
}
