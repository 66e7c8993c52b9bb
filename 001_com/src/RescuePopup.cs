/*
 * Shows a rescue offer built from the MsgRescueInfo seed: the hero name in the description, the
 * clear reward's name and icon, and the hero skeleton, with the quest switch and bubble set by
 * Is_mission. The accept and refuse buttons send the field id to the server and close only from
 * the response; accepting also stores the rescued hero's id and card id on ExploreScene.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using valvanor.log;
using com.evlalix.network;

/// <summary>
/// Rescue reward popup.
/// </summary>
public class RescuePopup : PopupBase
{
    public UILabel desc;
    public UILabel rwdName;
    public TexLoader rwdTex;
    public HeroSkeletonView skel;
    public ObjSwitch quest_switch;
    public GameObject bubble;
    const string ACCEPT_BUTTON = "accept_btn";
    const string REFUSE_BUTTON = "refuse_btn";
    private MsgRescueInfo rescueInfo;
    private string heroName;
    
    protected override void Init(UIWindow window)
	{
        window.SetCallback(ACCEPT_BUTTON, OnAcceptButton);
        window.SetCallback(REFUSE_BUTTON, OnRefuseButton);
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
	
	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	protected override void GetContents(object seed, System.Action callback)
	{
        rescueInfo = seed as MsgRescueInfo;
        quest_switch.Set(rescueInfo.Is_mission);
        ActionEx.Call(callback);
	}

	protected override void SetContents()
	{
        // Kept in a field because OnAcceptButton reuses it for the notice text.
        heroName = Message.Get(rescueInfo.Card_id);
        desc.SetText(Message.Get("3134", heroName, heroName));
        var rwd = rescueInfo.Clear_reward;
        // Example: Value 3 gives "Name x3"; a Value of 1 or less shows the name alone.
        if (rwd.Value > 1)
        {
            rwdName.SetText(string.Format("{0} x{1}", rwd.Name, rwd.Value));
        } else
        {
            rwdName.SetText(rwd.Name);
        }
        rwdTex.SetRewardIcon(rwd);
        bubble.SetActiveEx(!rescueInfo.Is_mission);
        // Runs on every SetContents, registering the rescue's quest id with the tutorial manager.
        Singleton<TutorialManager>.Instance.InsertQuest(rescueInfo.Quest_id);
	}

    protected override void SetContentsLazy()
	{
        skel.Load(rescueInfo.Card_id, true);
	}
	
	public static void Open(object data, System.Action<RescuePopup> callback = null)
    {
		PopupManager.Open<RescuePopup>(data, callback);
	}

    void OnAcceptButton() {
        // The popup stays open until the response arrives; Close is reached only through this
        // callback.
        Net.Instance.AcceptRescue(ExploreScene.fieldId, delegate(MsgLandRescueacceptResponse res) {
            Notice.ShowRawText(Message.Get("3138", heroName));
            ExploreScene.rescueId = res.Rescue_hero.Id;
            ExploreScene.rescueCardId = res.Rescue_hero.Card_id;
            Close();
        });
    }

    void OnRefuseButton() {
        Net.Instance.RefuseRescue(ExploreScene.fieldId, delegate(MsgLandRescueignoreResponse res) {
            Close();
        });
    }
    
    public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}
}
