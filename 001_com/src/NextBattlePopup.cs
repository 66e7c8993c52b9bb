/*
 * Shown after a single conquest battle. It reads a BattleReportData seed and states whether the
 * player won, numbered by the battle's position in the scene's conquest report. The detail button
 * opens BattleDetailPopup with the same data.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

	public class NextBattlePopup : PopupBase {
		private const string DETAIL_BUTTON = "detail_btn";
		public const string CONFIRM_BUTTON = "confirm_btn";
		
		public ObjSwitch titleSwitch;
		public UILabel desc;
		
		private BattleReportData data;

		protected override void Init(UIWindow window) {
			window.AddCallback(DETAIL_BUTTON, OpenDetailPopup);
			window.AddCallback(CONFIRM_BUTTON, Close);
			desc.supportEncoding = true;
		}
		
		protected override void PreOpen() {}
		
		protected override void PreClose() {}

		protected override void PostOpen() {}
		
		protected override void PostClose() {}

		protected override void GetContents(object seed, System.Action callback) {
			data = seed as BattleReportData;
			callback.Call();
		}
		
		protected override void SetContents() {
			if (data != null) {
				// IndexOf is zero-based, so the first report shows as 1, and a report missing from
				// the list gives 0.
				int idx = BattleScene.conquestReport.Reports.IndexOf(data.Report) + 1;
				desc.SetMessage(data.Winner ? "4861" : "4862", idx);
				titleSwitch.Set(data.Winner);
			}
		}
		protected override void SetContentsLazy() {}
		protected override void OnFocusImpl (bool focus, object triggerObj) {}
		public static void Open(BattleReportData report, System.Action<NextBattlePopup> callback=null) {
			PopupManager.Open<NextBattlePopup>(report, callback);
		}
		void OpenDetailPopup() {
			BattleDetailPopup.Open(data);
		}
	}
