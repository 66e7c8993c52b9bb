/*
 * Tab popup that hosts the settings tabs. GetContents sets the title and fetches the user's info
 * into userInfo, which GameSettingTab reads and writes. SetContents hides EventSettingTab on iOS.
 * A hidden button counts rapid presses to open a secret popup.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using Random=UnityEngine.Random;
using Pref=PrefId;
using com.evlalix.network;
using QUARIZA;

[RequireComponent(typeof(UIWindow))]
public class SettingPopup : PopupBase
{
	public UIButton secretButton;

    float secretTimer;
    int secretCount;

    /// <summary>
    /// Internal so tabs can share it through GetContainer.
    /// </summary>
    internal QUARIZA.Friend userInfo;

    protected override void Init(UIWindow window)
	{
        UIButtonEx.SetCallback(secretButton, OnSecretButton, false);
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

	protected override void SetContentsLazy()
	{
    }

	protected override void GetContents(System.Object seed, System.Action callback)
	{
		top_info = new TopMenuInfo(Message.Get("1163"), null);
        QUARIZAEx.GetUserInfo((QUARIZA.Friend u) => { userInfo = u; callback(); });
    }

	protected override void SetContents()
	{
        if (tabs != null)
        {
            tabs.GetTab<EventSettingTab>().SetActiveEx(!RuntimePlatformEx.IsIOS(core.ex.Platform.platform));
        }
    }

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}

    protected override void Update()
    {
        base.Update();
        secretTimer += Time.unscaledDeltaTime;
    }

    /// <summary>
    /// secretTimer holds the unscaled time since the last press. A press within 0.3 s adds one, and
    /// reaching 10 opens the popup and resets the count. A slower press resets the count without
    /// being counted. So from idle it takes 11 presses: one slow one, then ten quick ones.
    /// </summary>
    void OnSecretButton()
    {
        if(secretTimer < 0.3f)
        {
            secretCount++;
            if(secretCount >= 10)
            {
                TestTab.OpenSecretPopup();
                secretCount = 0;
            }
        }
        else
        {
            secretCount = 0;
        }
        secretTimer = 0;
    }

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.TAB_POPUP;
	}
}
