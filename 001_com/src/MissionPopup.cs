/*
 * Sets up a popup whose info button points at the council building. GetContents builds the top
 * menu title and help key from message "920" and then calls back. The window runs in DEV top-menu
 * mode, and Open passes no seed.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class MissionPopup : PopupBase
{
	public BuildingInfoBtn infoBtn;

	protected override void Init(UIWindow window)
	{
		infoBtn.Init(BuildingId.COUNCIL);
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
		top_info = new TopMenuInfo(Message.Get("920"));
		top_info.help_data = "920";
		callback();
	}

	protected override void SetContents()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(System.Action<MissionPopup> callback = null)
	{
		PopupManager.Open<MissionPopup>(null, callback);
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.DEV;
	}
}
