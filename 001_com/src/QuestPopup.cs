/*
 * Hosts the quest tabs and picks which one opens first. GetContents sets the top menu title, then
 * opens the tab named by the seed or, when there is none, the first match in a priority chain.
 * Each tab calls SetTabCursor with its button transform to move the shared cursor. Open is the
 * entry point through PopupManager.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;


[RequireComponent(typeof(UIWindow))]
public class QuestPopup : PopupBase
{
    public static string TAB_MISSION = "mission_tab";
    public Transform curTrans;
    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, Close);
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

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }

    protected override void SetContentsLazy()
    {
    }


    protected override void GetContents(object seed, System.Action callback)
    {
        MsgAlert alert = Net.Instance.GetAlert().Alert;
        MsgMissionQuestSimple simple = Net.Instance.GetMissionQuestSimple();
        top_info = new TopMenuInfo(Message.Get("904"), null, null, "quest");
        // A seed must be a tab name string; any other type makes the cast throw.
        if (seed != null) {
            tabs.SetActiveTab((string)seed);
        } else {
            // Priority runs from main quest, to a mission not in "READY", to event quests, to
            // completed daily quests, to completed colosseum quests, and finally to tab index 0.
            // Example: with no main quest and a mission in "STARTED", the mission tab opens even
            // if daily quests are completed.
            if (Net.Instance.GetAlert().Main_quest != null) {
                tabs.SetActiveTab("main_tab");
            } else if (simple != null && simple.Type_status != "READY")    {
                tabs.SetActiveTab("mission_tab");
            } else if (alert.Has_completed_event_quest || alert.Has_event_quest) {
                tabs.SetActiveTab("time_limit_tab");
            }
            else if (alert.Has_completed_daily_fixed_quest) {
                tabs.SetActiveTab("daily_tab");
            }
            else if (alert.Has_completed_daily_colosseum_fixed_quest) {
                tabs.SetActiveTab("colosseum_tab");
            }
            else {
                tabs.SetActiveTab(0);
            }
        }
        callback();
    }

    protected override void SetContents()
    {
    }

    protected override void PostClose()
    {
    }

    public void SetTabCursor(Transform transform)
    {
        // Only Y changes: the button's local Y becomes the cursor's local Y, and the cursor's X
        // stays as it was.
        curTrans.SetLocalPositionY(transform.localPosition.y);
    }

    void OnHelpInfo()
    {
        HelpInfoPopup.Open(null, "quest");
    }

    public static void Open(object seed = null, System.Action<QuestPopup> callback = null)
    {
        // The seed is passed through to GetContents above.
        PopupManager.Open<QuestPopup>(seed, callback);
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.TAB_POPUP;
    }
}
