/*
 * Generic notice with a title, a message body and one OK button, shown on the NOTICE layer. The
 * static Open overloads all end in the one that packs the strings and the alignment into a
 * MessagePopupData seed. OpenMessage first resolves all three strings as message keys through
 * Message.Get. Open takes display text as it is and defaults to centered alignment. GetContents
 * keeps the seed, and SetContents lays it out, cutting long bodies short and centering short ones
 * in the scroll view.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class MessagePopup : PopupBase {

    public const string OK = "ok_button";

    public UILabel title;
    public UILabel message;
    public UILabel button;
    public UIScrollView scrollView;
    MessagePopupData data;

    protected override void Init(UIWindow window) {
        window.AddCallback(OK, OnOkButton);
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        data = seed as MessagePopupData;
        callback.Call();
    }

    protected override void SetContents() {
        var msg = data.message;
        // Bodies longer than 2000 characters keep only their first 2000; a null message passes
        // through unchanged.
        if (msg != null && msg.Length > 2000)
        {
            msg = msg.Substring(0, 2000);
        }

        title.SetText(data.title);
        message.SetText(msg);
        message.alignment = data.align;
        button.SetText(data.okButton);
        // A label under 330 units tall is centered in the scroll view, while taller text is pinned
        // to the top so it reads from its first line; ResetPosition then applies the chosen pivot.
        if (message.height < 330)
        {
            scrollView.contentPivot = UIWidget.Pivot.Center;
        }
        else
        {
            scrollView.contentPivot = UIWidget.Pivot.Top;
        }
        scrollView.ResetPosition();
    }
    protected override void PostClose() {
    }

    void OnOkButton() {
        Close();
    }

    /// <summary>
    /// Compares the button name reported by GetClickedButton with OK, so this is true only when OK
    /// closed the popup.
    /// </summary>
    public bool IsOk() {
        return GetClickedButton() == OK;
    }

    public static void OpenMessage(string title, string message, string okButton = "OK", System.Action<MessagePopup> callback = null)
    {
        // All three arguments are message keys, including the "OK" default.
        Open(Message.Get(title), Message.Get(message), Message.Get(okButton), callback);
    }

    public static void Open(string title, string message, string okButton = "OK", System.Action<MessagePopup> callback = null) {
        Open(title, message, okButton, NGUIText.Alignment.Center, callback);
    }

    public static void Open(string title, string message, string okButton, NGUIText.Alignment align, System.Action<MessagePopup> callback = null) {
        PopupManager.Open<MessagePopup>(new MessagePopupData(title, message, okButton, align), callback);
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.NOTICE;
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
 }

public class MessagePopupData
{
    public readonly string title;
    public readonly string message;
    public readonly string okButton;
    public readonly NGUIText.Alignment align;

    public MessagePopupData(string title, string message, string ok, NGUIText.Alignment align)
    {
        this.title = title;
        this.message = message;
        this.okButton = ok;
        this.align = align;
    }
}
