/*
 * Shows one claimed attendance reward from the server response passed as the seed: its name with
 * the amount, its icon and the day count. The next button is hidden in PreOpen until the opening
 * animation finishes in SetContentsLazy. It leads on to the attendance page of the rewards popup.
 */
using System;
using UnityEngine;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class AttendRewardPopup : PopupBase {
	public TexLoader texReward;
	public UILabel labelRewardName;
	public UILabel labelDay;
    public Animation anim;
    public GameObject obj_next;

    private MsgAuthAttendrewardResponse res;
    private static System.Action<AchieveRewardsPopup> brl;

    protected override void Init(UIWindow window) {
        // Close and OK both go through RequestClose, which ignores them while the animation plays.
        window.AddCallback(CLOSE, RequestClose);
        window.AddCallback("ok_btn", RequestClose);
        window.AddCallback("next_btn", OnNext);
    }

    protected override void PreOpen() {
        obj_next.SetActiveEx(false);
	}

    protected override void PreClose() {
	}

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
        anim.PlayEx(s=>{
            obj_next.SetActiveEx(true);
        });
    }
	
    protected override void GetContents(object seed, Action callback) {
        res = seed as MsgAuthAttendrewardResponse;
        callback.Call();
	}
	
    protected override void SetContents() {
        // A reward named Gold with value 500 reads "Gold x 500".
        labelRewardName.SetText("{0} x {1}", res.Gained_reward.Name, res.Gained_reward.Value);
        texReward.SetRewardIcon(res.Gained_reward);
        labelDay.SetText(Message.Get("5744", res.Attended_count));
    }

    private void RequestClose() {
        // Checks the Animation component on this object, so a close during playback is dropped
        // rather than queued.
        if (GetComponent<Animation>().isPlaying) return;
        Close();
    } 

    private void OnNext() {
        // Closes this popup first, then opens the rewards popup on its attendance tab with an
        // empty callback.
        Close();
        AchieveRewardsPopup.Open(AchieveRewardsTab.ATTENDANCE, popup=>{
        });
    }

    protected override void PostClose() {
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

    public static void Open(MsgAuthAttendrewardResponse data, System.Action<AttendRewardPopup> callback = null) {
        PopupManager.Open<AttendRewardPopup>(data, callback);
    }

    /// <summary>
    /// This parameterless overload opens the attendance popup with a null seed, not this popup.
    /// </summary>
    public static void Open() {
        AttendancePopup.Open(null);
    }
}
