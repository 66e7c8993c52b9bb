/*
 * Short notice popup whose layout depends on NoticePopupData.type. SetContents first tells
 * objSwitch which layout to show, then fills only the labels that type uses. Each data constructor
 * sets a type together with the fields that type reads, so a seed must come from the constructor
 * that matches its purpose. Every registered button simply closes the popup. Open goes through
 * PopupManager.OpenNow instead of Open, and GetLayer places the popup on the NOTICE layer.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class NoticePopup : PopupBase
{
    public const string OK_BUTTON = "ok_btn";
    public const string CANCEL_BUTTON = "cancel_btn";
    public const string CONFIRM_BUTTON = "confirm_btn";

    // object
    public valvanor.ngui.TexLoader title;
    public valvanor.ngui.TexLoader anim;
    public valvanor.ngui.TexLoader itemTex;

    // txt
    public UILabel labelTitle;
    public UILabel itemName;
    public UILabel labelBtn;
    public UILabel textDetail;
    public UILabel rwdDetail;
    public UILabel selDetail;

    public UILabel titleDetail;
    public UILabel bottomText;

    // etc
    public UISprite barTop;
    public UISprite barBot;
    public GameObject btn;

    public GameObject big;
    public GameObject small;

    public bool interactive;
    public float duration;

    public valvanor.scene.ObjSwitch objSwitch;

    NoticePopupData data;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, Close);
        window.AddCallback(OK_BUTTON, Close);
        window.AddCallback(CANCEL_BUTTON, Close);
        window.AddCallback(CONFIRM_BUTTON, Close);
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

    protected override void GetContents(object seed, System.Action callback)
    {
        data = seed as NoticePopupData;
        callback.Invoke();
    }

    protected override void SetContents()
    {
        // The layout is switched by the type before any label is filled, and objSwitch receives
        // the enum value itself.
        objSwitch.Set(data.type);

        // These are defaults. Reward and RewardGain replace both the title and the button text,
        // while Attendance replaces only the title.
        labelTitle.SetText(Message.Get("CAUTION"));
        labelBtn.SetText(Message.Get("CONFIRM"));

        switch (this.data.type)
        {
        case NoticeType.Text:
            textDetail.SetText(this.data.detail);
            break;

        case NoticeType.Reward:
            {
                labelTitle.SetText(this.data.strTitle);
                itemTex.SetRewardIcon(this.data.rwd);
                // Only a null detail falls back to the reward's own description; any other string,
                // even an empty one, is shown as it is.
                if (this.data.detail == null)
                {
                    rwdDetail.SetText(this.data.rwd.Desc);
                }
                else
                {
                    rwdDetail.SetText(this.data.detail);
                }
                // Shows the name and amount, so a reward named "Gold" with Value 500 reads "Gold x
                // 500".
                itemName.SetText(this.data.rwd.Name + " x " + this.data.rwd.Value);
                labelBtn.SetText(this.data.btnText);
            }
            break;

        // RewardGain data sets only rwdGain, so rwd here comes from the constructor and is null,
        // and the reward description is left empty.
        case NoticeType.RewardGain:
            {
                labelTitle.SetText(Message.Get("REWARD"));
                itemTex.SetRewardGainIcon(this.data.rwdGain);
                rwdDetail.SetText(this.data.rwd != null ? this.data.rwd.Desc : string.Empty);
                itemName.SetText(this.data.rwdGain.Type_reward + " x " + this.data.rwdGain.Amount);
                // For this type the detail string becomes the button caption, not body text.
                labelBtn.SetText(this.data.detail);
            }
            break;

        case NoticeType.Attendance:
            {
                // Attendance uses detail as the title, and the reward fills the icon, description
                // and name labels.
                labelTitle.SetText(this.data.detail);
                itemTex.SetRewardIcon(this.data.rwd);
                rwdDetail.SetText(this.data.rwd.Desc);
                itemName.SetText(this.data.rwd.Name + " x " + this.data.rwd.Value);
                // bValue picks the received message or the info message, and both are formatted
                // with the day number stored in value.
                if (data.bValue)
                {
                    bottomText.SetText(Message.Get("ATTENDANCE_RECIEVE", data.value));
                }
                else
                {
                    bottomText.SetText(Message.Get("ATTENDANCE_INFO", data.value));
                }
            }
            break;

        case NoticeType.Select:
            selDetail.SetText(this.data.detail);
            break;

        // Title and unknown types set no labels beyond the CAUTION and CONFIRM defaults and the
        // layout switch.
        case NoticeType.Title:
            break;

        default:
            break;
        }
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.NOTICE;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }

    public static void Open(NoticePopupData seed, System.Action<NoticePopup> callback = null)
    {
        // The popup opens through OpenNow, and the optional callback is passed on unchanged.
        PopupManager.OpenNow<NoticePopup>(seed, callback);
    }
}

/// <summary>
/// Seed for NoticePopup; the constructor chosen decides the type and which fields are filled.
/// </summary>
public class NoticePopupData
{
    public enum TitleAnimType
    {
        Null,
        BounceIn,
        BounceOut
    }

    public bool          interactive;
    public float         duration;
    public NoticeType    type;
    public string        detail;
    public string        strTitle;
    public MsgReward     rwd;
    public MsgRewardGain rwdGain;
    public System.Action okCallback;
    public Texture       title;
    public TitleAnimType animKey;
    public int           value;
    public bool          bValue;
    public string        btnText;

    /// <summary>
    /// The base constructor leaves type at NoticeType's zero value and leaves every type-specific
    /// field null or zero. The other constructors call it first and then set their own type.
    /// </summary>
    public NoticePopupData(float duration, bool interactive, string detail)
    {
        this.duration       = duration;
        this.interactive    = interactive;
        this.detail         = detail;
    }

    /// <summary>
    /// Reward: detail is optional, and a null detail makes SetContents show rwd.Desc instead.
    /// </summary>
    public NoticePopupData(float duration, bool interactive, string strTitle, string btnText, MsgReward rwd, string detail = null)
        : this(duration, interactive, detail)
    {
        this.type         = NoticeType.Reward;
        this.rwd          = rwd;
        this.btnText      = btnText;
        this.strTitle     = strTitle;
    }

    public NoticePopupData(float duration, bool interactive, string detail, MsgRewardGain rwd)
        : this(duration, interactive, detail)
    {
        this.type         = NoticeType.RewardGain;
        this.rwdGain      = rwd;
    }

    /// <summary>
    /// Attendance: day is stored in value and recieve in bValue, and SetContents reads both for the
    /// bottom text.
    /// </summary>
    public NoticePopupData(float duration, bool interactive, string detail, MsgReward rwd, int day, bool recieve)
        : this(duration, interactive, detail)
    {
        this.type         = NoticeType.Attendance;
        this.rwd          = rwd;
        this.value        = day;
        this.bValue       = recieve;
    }

    public NoticePopupData(float duration, bool interactive, string detail, System.Action okCallback)
        : this(duration, interactive, detail)
    {
        this.type         = NoticeType.Select;
        this.okCallback   = okCallback;
    }

    public NoticePopupData(float duration, bool interactive, string detail, Texture title, TitleAnimType animKey = TitleAnimType.Null)
        : this(duration, interactive, detail)
    {
        this.type         = NoticeType.Title;
        this.title        = title;
        this.animKey      = animKey;
    }

}
