/*
 * Shows the prison window. Open reserves the popup with the PopupManager, fetches the prison list,
 * then opens the window with a prisoner count as its seed. GetContents fetches the list again.
 * When the seed is positive and the server returns fewer prisoners than the seed, it sets
 * isOpenWrning, and SetContentsLazy later turns that flag into a one-time warning popup and clears
 * it. SetContents shows the lord's gold.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class PrisonPopup : PopupBase
{
	public BuildingInfoBtn infoBtn;
	public UILabel goldLabel;
	private bool isOpenWrning;  // 提前开启了监狱 显示warning弹窗
	protected override void Init (UIWindow window)
	{
		infoBtn.Init(Message.Get("988"));
	}
	protected override void PreOpen ()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void PostOpen ()
	{
		ReplayDialog.OpenCityGuideForTheFirstTime (CityId.prison);
	}

	protected override void SetContentsLazy() {
		if(isOpenWrning) {
			TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("6087"), null);
			isOpenWrning = false;
		}
	}
	
	protected override void GetContents (object seed, System.Action callback)
	{
		top_info = new TopMenuInfo(Message.Get("963"),string.Empty,"tooltip_prison","prison_help");
		int cnt = (int)seed;
		isOpenWrning = false;
		Net.Instance.GetPrison(delegate(MsgPrisonListResponse res) {
			// For example, seed 3 with 2 prisoners returned sets the warning, while seed 0, the
			// default from Open, never does.
			if(res.Prisoners.GetCount() < cnt && cnt > 0) {
				isOpenWrning = true;
			}
			callback();
		});	
	}
	protected override void SetContents ()
	{
		MsgLord lord = Net.Instance.GetLord();
		GameEx.SetResourceSimple(goldLabel, lord.Gold);
		StartCoroutine(CityScene.CheckIAM(0, 3600, "prison", this));
	}
	protected override void PostClose ()
	{
	}
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}
	public override TopMenu.UI_MODE GetUiMode ()
	{
		return TopMenu.UI_MODE.DEV;
	}
	public static void Open(int cnt=0, System.Action<PrisonPopup> callback=null) {
        SingletonBehaviour<PopupManager>.Inst.reservedList.Add(typeof(PrisonPopup).FullName);
		Net.Instance.GetPrison(delegate(MsgPrisonListResponse res) {
			PopupManager.Open<PrisonPopup>(cnt, callback);
		});
	}
}
