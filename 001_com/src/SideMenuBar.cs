/*
 * Drives a slide-out side menu: the open and close buttons show and hide its panel with
 * animations, and the other buttons open popups, web pages or platform views. Start wires the
 * buttons once and sets the cafe button from the server's event switch. The attendance button and
 * its two new-marks are computed in Start and recomputed by OnNewMark, which listens for the
 * attend event while the component is enabled.
 */
using UnityEngine;
using config;
using com.evlalix.network;

public class SideMenuBar :MonoBehaviour
{
    public GameObject obj_main;
    public UIButton btnOpen;
    public UIButton btnClose;

    public UIButton btnAttendance;
    public UIButton btnFriend;  //팔로우
    public UIButton btnNotice;
    public UIButton btnSetting;
    public UIButton btnHeroBook;
    public UIButton btnFanCafe;  //카페
    public UIButton btnForum;    //팬페이지
    public UIButton replayBtn;      //나의전투기록
    public UIButton btnKatalk;
    public UIButton btnService;
    public UIButton btnFAQ;

    public GameObject objNewAttend;
    public GameObject objNewSideMenu;
    
    public Animation anim;
    #region Start
    void OnEnable()
    {
        // Each registration here is matched by a deregistration in OnDisable, so only an enabled
        // menu reacts to attend events.
        EventComponent.RegisterListener("attend", OnNewMark);
    }
    void OnDisable()
    {
        EventComponent.DeregisterListener("attend", OnNewMark);
    }
    void Start()
    {
        btnOpen.SetCallback(OnOpenMenu);
        btnClose.SetCallback(OnCloseMenu);

        btnAttendance.SetCallback(OnAttendance);
        btnNotice.SetCallback(OnNotice);
        btnSetting.SetCallback(OnSetting);
        btnFanCafe.SetCallback(OnCafe);

        btnForum.SetCallback(OnForum);

        replayBtn.SetCallback(OnReplayButton);

        btnKatalk.SetCallback(OnKatalk);

        btnService.SetCallback(OnService);

        btnFAQ.SetCallback(OnFAQ);

        
        var setting = Net.Instance.GetSetting();
        // The cafe button is visible only when the server setting enables it.
        if (setting.Event_switch.Enable_menu_cafe)
        {
            btnFanCafe.SetActiveEx(true);
        }
        else
        {
            btnFanCafe.SetActiveEx(false);
        }

        // The attendance button shows only when there is an attendance event. Its mark needs a
        // reward and no initial tutorial, and the side menu mark needs both the event and the
        // reward. For example, an event with no pending reward shows the button but neither mark.
        btnAttendance.SetActiveEx(Net.Instance.HasAttendEvent());
        objNewAttend.SetActiveEx(Net.Instance.HasAttendReward() && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
        objNewSideMenu.SetActiveEx(Net.Instance.HasAttendEvent() && Net.Instance.HasAttendReward() && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
    }

    private void OnNewMark()
    {
        // Repeats the three visibility rules from Start, so both places must change together.
        btnAttendance.SetActiveEx(Net.Instance.HasAttendEvent());
        objNewAttend.SetActiveEx(Net.Instance.HasAttendReward() && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
        objNewSideMenu.SetActiveEx(Net.Instance.HasAttendEvent() && Net.Instance.HasAttendReward() && !Singleton<TutorialManager>.Instance.IsInitialTutorial());
    }
    #endregion

    #region Button
    void OnOpenMenu()
    {
        obj_main.SetActiveEx(true);
        // The panel is activated before the show animation so it is visible while the animation
        // plays.
        anim.PlayEx("MenuShow");
    }
    void OnCloseMenu()
    {
        // The panel is deactivated only in the animation's completion callback, so the hide
        // animation plays fully first.
        anim.PlayEx("MenuHide", (p) =>
        {
            obj_main.SetActiveEx(false);
        });        
    }
    void OnReplayButton()
    {
        ReplayPopup.Open(null);
    }

    void OnAttendance()
    {
        AttendancePopup.Open(null);
        // Both marks are hidden as soon as attendance opens, before SetAttendReward is reported to
        // Net.
        objNewAttend.SetActiveEx(false);
        objNewSideMenu.SetActiveEx(false);
        Net.Instance.SetAttendReward();
    }

    void OnSlotMachine()
    {
        NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("2893")));
    }

    void onCollection()
    {
        Net.Instance.GetHeroWiki((res) =>
        {
            HeroCollectionPopup.Open(res, null);
        }, null);
    }

    void OnFriendly()
    {
    }

    void OnLpBox()
    {
    }

    void OnCafe()
    {

        // Opens the cafe address taken from the server settings.
        Application.OpenURL(Net.Instance.GetSetting().Url_setting.Cafe_url);
    }

    void OnFanPage()
    {
        var setting = Net.Instance.GetSetting();
    }

    void OnForum()
    {
        var setting = Net.Instance.GetSetting();
    }

    void OnHelp()       
    {
        MenuPopup.ShowNotice( true );
    }

    void OnSetting()    
    {
        PopupManager.Open<SettingPopup>();
    }

    void OnNotice()     
    {
        // Forced, so the daily date filter is bypassed and every banner is offered.
        MenuPopup.ShowNotice(true);
    }

    void OnKatalk()
    {
        var setting = Net.Instance.GetSetting();
        Application.OpenURL("");
    }

    void OnService()     
    {
        PlatformBridge.Inst.OpenCustomServiceView();
    }

    void OnFAQ()     
    {
        PlatformBridge.Inst.OpenFAQ();
    }
    
    void OnChaosCube()
    {
        PopupManager.Open<ChaosCubePopup>();
    }
    #endregion
}
