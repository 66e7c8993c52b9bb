/*
 * A squad popup whose lifecycle hooks are empty. GetContents sets an empty top menu and calls back
 * straight away, so the defence info passed to Open arrives as the seed but is not read here. The
 * top menu uses back-button mode.
 */
using System;
using UnityEngine;


/// <summary>
/// Unity adds a UIWindow automatically when this component is added.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class VFCSquadPopup : PopupBase {
    protected override void Init(UIWindow window)
    {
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

    protected override void PostClose()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        top_info = new TopMenuInfo("", null, null, null);
        callback.Invoke();
    }

    protected override void SetContents()
    {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.BACK_BUTTON;
    }

    public static void Open(MsgVfcDefenceInfo vfcData, Action<VFCSquadPopup> callback = null)
    {
        PopupManager.Open<VFCSquadPopup>(vfcData, callback);
    }
}
