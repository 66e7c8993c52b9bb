/*
 * Popup with a title and a text field for editing a legion message. Open wraps the title and
 * starting text in LegionMsgPopupData as the seed, and GetContents copies them into the field.
 * Whoever holds the popup reads the result through GetMessage.
 */
using com.evlalix.network;
using valvanor.scene;
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class LegionMsgPopup : PopupBase {
    public const string OK_BUTTON = "edit_btn";

    public UIInput input;
    public UILabel title;
    protected override void Init(UIWindow window)
    {
        // The OK button only closes the popup, and reading the text is left to GetMessage.
        window.AddCallback(OK_BUTTON, Close);
        input.onChange.Add(new EventDelegate(OnChange));
        input.characterLimit = 60;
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
        LegionMsgPopupData data = seed as LegionMsgPopupData;
        title.SetText(data.title);
        input.defaultText = data.msg;
        input.value = data.msg;
        input.label.SetText(data.msg);
        callback();
    }

    protected override void SetContents()
    {
        // OK starts disabled after loading, and OnChange enables it only while the input's value
        // is non-empty.
        window.GetButton(OK_BUTTON).SetButtonActive(false, true);
    }

    protected override void PostClose()
    {
    }
    public string GetMessage(){
        // This reads the label's displayed text, not input.value.
        return input.label.text;
    }
    void OnChange()
    {
        window.GetButton(OK_BUTTON).SetButtonActive(input.value!=string.Empty, true);
    }

	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
    public static void Open(string title, string msg, System.Action<LegionMsgPopup> callback = null)
    {
        PopupManager.Open<LegionMsgPopup>(new LegionMsgPopupData(title,msg), callback);
    }
}

public class LegionMsgPopupData
{
    public string title;
    public string msg;

    public LegionMsgPopupData(string title, string msg)
    {
        this.title = title;
        this.msg = msg;
    }
}
