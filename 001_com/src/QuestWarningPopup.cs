/*
 * Warning with one OK button, shown on the PRIORITY1 layer. It takes no seed: Open passes null and
 * GetContents does not read it, so this code sets none of the labels. SetContents only resets the
 * scroll view. A callback given to Open can call IsOk to learn whether OK closed the popup.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class QuestWarningPopup : PopupBase
{

    public const string OK = "ok_button";

    public UILabel title;
    public UILabel message;
    public UILabel button;
    public UIScrollView scrollView;
    MessagePopupData data;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(OK, OnOkButton);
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

    protected override void GetContents(object seed, System.Action callback)
    {
        callback.Call();
    }

    protected override void SetContents()
    {
        scrollView.ResetPosition();
    }
    protected override void PostClose()
    {
    }

    void OnOkButton()
    {
        Close();
    }

    public bool IsOk()
    {
        return GetClickedButton() == OK;
    }

    public static void Open(System.Action<QuestWarningPopup> callback = null)
    {
        PopupManager.Open<QuestWarningPopup>(null, callback);
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.PRIORITY1;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
}
