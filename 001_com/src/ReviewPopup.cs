using UnityEngine;
using com.evlalix.network;
using config.ex;

[RequireComponent(typeof(UIWindow))]
public class ReviewPopup : PopupBase {
	public static int FIRST_CHECK_LEVEL = 5;
	public static int SECOND_CHECK_LEVEL = 10;
	public static int LAST_CHECK_LEVEL = 20;
	
	public UIToggle star0;
	public UIToggle star1;
	public UIToggle star2;
	public UIToggle star3;
	public UIToggle star4;

	#region View
	protected override void Init(UIWindow window) {
		Window.AddCallback(BTN_CLOSE, OnYes);
		Window.AddCallback ("btn_no", OnNo);

		Window.AddCallback("star0", OnStar0);
		Window.AddCallback("star1", OnStar1);
		Window.AddCallback("star2", OnStar2);
		Window.AddCallback("star3", OnStar3);
		Window.AddCallback("star4", OnStar4);
	}

	protected override void PreOpen() {
		
	}
	protected override void PreClose() {
		
	}
	
	protected override void PostOpen() {
		
	}
	
	protected override void SetContentsLazy() {
		
	}
	
	protected override void GetContents (object seed, System.Action callback) {
		callback();
	}
	
	protected override void SetContents () {
		ResetAllStar();
		window.buttonHandler.GetButton(BTN_CLOSE).isEnabled = false;
		#if UNITY_EDITOR
		GamePrefs.SetBool(PrefId.REVIEW_CHECK, false);
		#else
		GamePrefs.SetBool(PrefId.REVIEW_CHECK, true);
		#endif
	}
	
	protected override void PostClose() {
		
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}
	
	public override PopupLayer GetLayer() {
		return PopupLayer.BOTTOM;
	}
	
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}
	#endregion

	#region
	private void OnYes() {
		if(star4.value) {
			
			OpenReviewGoPopup(delegate() {
				Close();
			});
			
		} else {
			Close();
		}
	}
	
	private void OnStar0() {
		ResetAllStar();
		star0.value = true;
		window.buttonHandler.GetButton(BTN_CLOSE).isEnabled = true;
	}
	private void OnStar1() {
		OnStar0();
		star1.value = true;
	}
	private void OnStar2() {
		OnStar1();
		star2.value = true;
	}
	private void OnStar3() {
		OnStar2();
		star3.value = true;
	}
	private void OnStar4() {
		OnStar3();
		star4.value = true;
	}
	
	private void ResetAllStar() {
		star0.value = false;
		star1.value = false;
		star2.value = false;
		star3.value = false;
		star4.value = false;
	}
	
	private void OnNo() {
		Net.Instance.SetReviewStatus("REFUSED", delegate() {
			Close();
		});
	}

	public static void OpenReviewGoPopup(System.Action callback) {
		MessagePopup.OpenMessage("3372", "3370", Application.platform == RuntimePlatform.Android ? "3371" : "8137", delegate(MessagePopup p) {
			Application.OpenURL(PlatformBridge.Inst.GetMarketUrl());
			Net.Instance.SetReviewStatus("ACCEPTED", delegate() {
				#if UNITY_EDITOR
				GamePrefs.SetBool(PrefId.REVIEW_CHECK, false);
				#else
				GamePrefs.SetBool(PrefId.REVIEW_CHECK, true);
				#endif
				ActionEx.Call(callback);
			});
		});
	}
	#endregion

	public static void Open(System.Action<ReviewPopup> callback=null) {
		MsgLord l = Net.Instance.GetLord();
		if (l.Villains_level >= FIRST_CHECK_LEVEL) {
			PopupManager.OpenOnly<ReviewPopup>((object)null, callback);
		}
	}
}
