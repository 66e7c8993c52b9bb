/*
 * Opens the development popup for one building. GetContents takes a BuildingId seed, titles the
 * window, hands the id to the first tab and to the info button, picks a background and builds the
 * top-menu info. SetContents shows the lord's gold and food and reruns whenever "lord.changed"
 * fires. OpenCheck sends wall and trap to their own popups.
 */
using System;

using UnityEngine;
using valvanor.ngui;

using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class DevPopup : PopupBase
{
    const string BG_URL = "${CDN}/res/download/window_bg/pic_bg_{0}.jpg";
    const string BG_TRAIN = "${CDN}/res/download/window_bg/bg_grow_2.jpg";
    private BuildingId bid;

    // Popup 내 객체
    public TexLoader bgTex;
    public BuildingInfoBtn infoBtn;
    public UILabel labelTitle;
    public UILabel goldLabel;
    public UILabel foodLabel;

	protected override void Init(UIWindow window)
    {
        RegisterEvent("lord.changed", Refresh);
    }

    protected override void PreOpen() { }

    protected override void PreClose() { }

    protected override void PostOpen()
    {
        // Reads bid, which GetContents sets from the seed.
        ReplayDialog.OpenCityGuideForTheFirstTime(CityId.GetCityFromBuilding(bid));
    }

    protected override void SetContentsLazy()
    { }

    protected override void GetContents(object seed, Action callback)
    {
        bid = seed as BuildingId;

        labelTitle.SetText(bid.GetBuildingName());

        (tabs.GetTab(0) as DevTab).SetBuildingId(bid);

        infoBtn.Init(bid);

        // The knight hall has its own training background. Trap and wall share the battleinfo
        // image name, and every other building passes its lower-cased id as the name.
        if (bid == BuildingId.KNIGHT_HALL)
        {
            bgTex.Load(BG_TRAIN, string.Empty);
        }
        else if ((bid == BuildingId.TRAP) || (bid == BuildingId.WALL))
        {
            bgTex.Load(BG_URL, "battleinfo");
        }
        else
        {
            bgTex.Load(BG_URL, bid.ToString().ToLower());
        }

        // Top Bar Info
        MsgBuilding building = Net.Instance.GetBuilding(bid);

        // The top bar shows the building's name and this popup's tooltip key, with the building
        // record attached.
        top_info = new TopMenuInfo(building.Name, Message.Get("1309"), "tooltip_dev", building);

        ActionEx.Call(callback);
    }

    protected override void SetContents()
    {
        MsgLord lord = Net.Instance.GetLord();
        GameEx.SetResourceSimple(goldLabel, lord.Gold);
        GameEx.SetResourceSimple(foodLabel, lord.Food);
    }

    protected override void PostClose()
    { }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    { }

    public static void Open(BuildingId b, Action<DevPopup> callback = null)
    {
        PopupManager.Open<DevPopup>(b, callback);
    }

    /// <summary>
    /// Wall and trap open dedicated popups; every other building opens this one without a callback.
    /// </summary>
    public static void OpenCheck(BuildingId b)
    {
		if (b == BuildingId.WALL)
		{
            DevWallPopup.Open(b);
		}
		else if (b == BuildingId.TRAP)
		{
            DevTrapPopup.Open(b);
		}
		else
		{
			PopupManager.Open<DevPopup>(b);
		}
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.DEV;
	}

}
