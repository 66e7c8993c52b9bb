/*
 * Popup listing navigator action cells. Open passes a NavigatorInfo seed, which GetContents stores
 * before SetContents builds the cell list. In test mode, marked by the id NAVI_TEST_ID, the list
 * holds every action row. Otherwise the popup sets the talk text from the condition row and the
 * title from titleKey. It then resolves each message id to its action row. Navigator reads
 * IsTestMode to decide whether to keep popups open.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor.ngui;

public class NavigatorPopup : PopupBase 
{
	internal const string NAVI_TEST_ID = "navi_test";
	public UIGridLayout descGrid;
	public UILabel	title;
	public UILabel	talk;
 	private NavigatorInfo naviInfo;
	
	protected override void Init(UIWindow window)
	{
	}
	
	protected override void GetContents(object seed, System.Action callback)
	{
		naviInfo = seed as NavigatorInfo;
		callback.Call();
	}
	
	protected override void SetContents()
	{
		List<NavigatorCellData> actionData = new List<NavigatorCellData>();
		if (naviInfo.id.EqualsEx(NAVI_TEST_ID)) {
			var actions = Singleton<NavigatorActionTable>.Instance.Rows;
			for (int i = 0; i < actions.Count; i++) {
				var a = actions[i];
				// This writes into the shared table row, so later uses of that row also see the id
				// as its descKey.
				a.descKey = a.descKey.IsEmpty()? a.id : a.descKey;
				actionData.Add(new NavigatorCellData(a, null, i+1));
			}
		} else {
			var	conditionId = naviInfo.condiId;
			var condition = Singleton<NavigatorCondiTable>.Instance.GetRow(conditionId);

			//Talk
			if (condition != null) {
				talk.SetText(Message.Get(condition.descKey));
			}
			//title
			title.SetMessage(naviInfo.titleKey);
 
 			var messages = naviInfo.GetMessages();
 			for (int i = 0; i < messages.Length; i++) {
 				var msg = Singleton<NavigatorMsgTable>.Instance.GetRow(messages[i]);
 				var action = Singleton<NavigatorActionTable>.Instance.GetRow(msg.actionId);
 				// Cell numbers start at 1, in the order the message ids appear.
 				actionData.Add(new NavigatorCellData(action, msg, i+1));
 			}
		}
		descGrid.SetModel(this, actionData);
	}

	public override TopMenu.UI_MODE GetUiMode()
	{
		return TopMenu.UI_MODE.STAY;
	}

	/// <summary>
	/// Null-safe, so it returns false before contents have been loaded.
	/// </summary>
	public bool IsTestMode() {
		return naviInfo != null && naviInfo.id.EqualsEx(NAVI_TEST_ID);
	}

	protected override void SetContentsLazy()
	{
	}

	protected override void PreOpen()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void PreClose()
	{
	}

	protected override void PostClose()
	{
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {
	}
	
	public static void Open(object seed, System.Action<NavigatorPopup> callback = null)
	{
		PopupManager.Open<NavigatorPopup>(seed, callback);
	}
	
	public static void OpenActionTest(System.Action<NavigatorPopup> callback = null)
	{
		// Builds a bare NavigatorInfo carrying only the test id, which switches SetContents to the
		// list of all actions.
		PopupManager.Open<NavigatorPopup>(new NavigatorInfo{id = NAVI_TEST_ID}, callback);
	}
}
