/*
 * Shows the colosseum reward plan: one cell per rank band, each with a label for the band and a
 * nested grid of its rewards. The tab fetches nothing itself; it reads the ranking response that
 * ColoRankingTab stored on ColoRankingPopup.
 */
using UnityEngine;
using valvanor.ngui;
using System;
using valvanor.scene;
using com.evlalix.network;

public class ColoRwdPlanCell : UIGridCell
{
    public ObjSwitch rankSwitch;
    public UIGridLayout rwdGrid;
    public UILabel rankRange;
    public UILabel rankOne;

    protected override void InitCell(object val)
    {
        MsgRewardPlan plan = val as MsgRewardPlan;
        // Checked first, so a band with different min and max shows as a range, unless it is a
        // top-percent band.
        if (plan.Rank_min != plan.Rank_max && (plan.Rank_max != 0 || plan.Rank_top == 0))
        {
            rankRange.SetText("{0} ~ {1}", plan.Rank_min, plan.Rank_max);
            rankSwitch.Set(false);
        }
        else if(plan.Rank_max == 0 && plan.Rank_top != 0)
        {
            rankRange.SetText("~{0}%", plan.Rank_top);
            rankSwitch.Set(false);
        }
        else
        {
            rankOne.SetText("{0}", plan.Rank_min);
            rankSwitch.Set(true);
        }

        rwdGrid.SetModel(this, plan.Rewards);
    }
}
public class ColoRwdPlanTab : UITab
{
    public UIGridLayout rwdGrid;
    public UILabel ranking;
    public TimerBar timer;


    protected override void Init()
    {
    }

    protected override void PreOpen()
    {
    }

    protected override void PostClose()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        callback.Call();
    }

    protected override void SetContents()
    {
        // This res is set only by ColoRankingTab.GetContents, so that tab must have loaded first.
        MsgColosseumRankingResponse res = GetContainer<ColoRankingPopup>().res;
        rwdGrid.SetModel(this, res.Reward_plans);
        ranking.SetText(Message.Get("5565", res.My_rank));
        timer.Init(new TimerData(Net.Instance.GetLord().Next_ranking_starts_in));
    }
}
