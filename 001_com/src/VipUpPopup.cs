/*
 * Popup shown for a new VIP level, built from local VIP data with no server call, because
 * GetContents continues at once. SetContents shows the VIP name and premium marker and merges
 * rewards that share an id. SetContentsLazy plays the animation and reveals the next button when
 * it ends. Next closes this popup and opens the achievement rewards on the VIP tab.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class VipUpPopup : PopupBase
{
    public UIGridLayout gridReward;
    public UILabel labelTitle;
    public UILabel labelName;
    public Animation anim;

    public GameObject obj_next;
    public GameObject obj_premium;

    private MsgAuthAttendrewardResponse res;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, RequestClose);
        window.AddCallback("ok_btn", RequestClose);
        window.AddCallback("next_btn", OnNext);
    }

    protected override void PreOpen()
    {
        obj_next.SetActiveEx(false);
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
        anim.PlayEx(delegate(string s) { obj_next.SetActiveEx(true); });
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        callback.Call();
    }

    protected override void SetContents()
    {
        MsgVip vip = Net.Instance.GetVip();

        labelTitle.SetText(Message.Get("5761", vip.Name));
        labelName.SetText(vip.Name);
        obj_premium.SetActiveEx(vip.Achieve_reward_is_premium);
        List<MsgReward> list = new List<MsgReward>();
        // Merges rewards by id: A:10, B:5, A:3 become A:13 and B:5. The first reward with each id
        // is cloned, so adding later values leaves the entries in vip.Achieve_rewards unchanged.
        foreach (MsgReward reward in vip.Achieve_rewards)
        {
            bool same = false;
            foreach (MsgReward r in list)
            {
                if (r.Id == reward.Id)
                {
                    r.Value += reward.Value;
                    same = true;
                    break;
                }
            }
            if (!same)
            {
                list.Add(reward.Clone() as MsgReward);
            }
        }
        gridReward.SetModel(this, list);
    }

    private void RequestClose()
    {
        // While the window animation plays, ok and close requests have no effect.
        if (GetComponent<Animation>().isPlaying)
        {
            return;
        }
        Close();
    }

    private void OnNext()
    {
        Close();
        AchieveRewardsPopup.Open(AchieveRewardsTab.VIP, delegate (AchieveRewardsPopup popup) { });
    }

    protected override void PostClose()
    {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }
    public static void Open(System.Action<VipUpPopup> callback)
    {
        PopupManager.Open<VipUpPopup>(null, callback);
    }

    public static void Open()
    {
        Open(delegate (VipUpPopup p) { });
    }
}
