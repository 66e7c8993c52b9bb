/*
 * Account withdrawal popup. GetContents fetches the signout info before SetContents prepares the
 * texts and a countdown from it. Update then rewrites the guide label each frame until the
 * countdown ends. The buttons cancel the withdrawal, accept it or log out.
 */
using System;
using valvanor.ngui;
using QUARIZA;
using UnityEngine;
using com.evlalix.network;
using Pref = PrefId;
using valvanor.scene;

public class SecessionPopup : PopupBase
{
    const string RESTORE_BUTTON = "restore_btn";
    const string DELETE_BUTTON = "delete_btn";
    const string EXIT_BUTTON = "exit_btn";

    public ObjSwitch timeoutSwitch;
    public UILabel guideLabel;

    /// <summary>
    /// Set in GetContents, so it is present before SetContents reads it.
    /// </summary>
    MsgAuthSignoutinfoResponse res;
    TimerData timerData;
    string guideTxt;
    string remainTxt;
    string totalTxt;

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void SetContentsLazy()
	{
    }

	protected override void Init(UIWindow window)
	{
		window.AddCallback(RESTORE_BUTTON, OnRestoreButton);
		window.AddCallback(DELETE_BUTTON, DeleteAccount);
		window.AddCallback(EXIT_BUTTON, OnExitButton);
	}

	protected override void GetContents(System.Object seed, Action callback)
	{
		Net.Instance.GetSecessionInfo(delegate(MsgAuthSignoutinfoResponse res) {
			this.res = res;
			ActionEx.Call(callback);
		});
	}

	protected override void SetContents()
	{
		guideTxt = Message.Get("5880");
		remainTxt = Message.Get("1942");
		// Complete_suspend_time is in seconds and is turned into ticks for ToHumanText. Example:
		// 86400 s gives 864,000,000,000 ticks.
		totalTxt = TimeUtil.ToHumanText(res.Complete_suspend_time * TimeSpan.TicksPerSecond, 2, null);
		timeoutSwitch.Set(res.Is_completed);
		timerData = new TimerData(res.Complete_available_in);
	}


	/// <summary>
	/// timerData is null before SetContents and after expiry. Once the final text is shown, the
	/// label stops changing.
	/// </summary>
	void Update()
	{
		if (timerData == null)
		{
			return;
		}
		if (timerData.IsOver())
		{
			timerData = null;
			timeoutSwitch.Set(true);
			guideLabel.SetText(string.Format(guideTxt, totalTxt, Message.Get("946")));
		}
		else
		{
			string timeLeft = timerData.GetTimeLeftText(4);
			timeLeft = timeLeft + " " + remainTxt;
			guideLabel.SetText(string.Format(guideTxt, totalTxt, timeLeft));
		}
	}

	void OnRestoreButton()
	{
		Net.Instance.SecessionCancle(() => SingletonBehaviour<Initializer>.Instance.Dispose());
	}

	/// <summary>
	/// Static so it can run without a popup instance; the blocker is keyed by the type instead.
	/// After signout, PrefId and PlayerPrefs are cleared whatever the result status, and the game
	/// quits when the notice closes.
	/// </summary>
	public static void DeleteAccount()
    {
        Net.Instance.SecessionAccept(()=>
        {
            NetSyncBlocker.ShowDP(typeof(SecessionPopup));
            QUARIZA.Core.Signout(QUARIZAEx.GetProvider(), (QUARIZA.Result result) =>
            {
                NetSyncBlocker.Hide(typeof(SecessionPopup));
                PrefId.ClearAll();
                PlayerPrefs.DeleteAll();
                PlayerPrefs.Save();
                Notice.ShowRawText(Message.Get("5881"), 1, true, () => SystemMenu.QuitGame());
            });
        });
    }

    void OnExitButton()
    {
        LoginAccountProcess.Logout();
    }

    public static void Open(Action<SecessionPopup> callback=null)
	{
		PopupManager.Open<SecessionPopup> (callback: callback);
	}
}
