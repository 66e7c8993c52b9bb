using UnityEngine;
using System;
using core.ex;

/// <summary>
/// Both buttons only close the popup. Nothing from the seed is shown or requested.
/// </summary>
public class WormholePopup : PopupBase {
	public const string RETURN_BUTTON = "return_btn";
	public const string STAY_BUTTON = "stay_btn";
	private const string HERO_ID = "";
	private MsgSpawn wormhole;
	
	protected override void PreOpen() {}
	protected override void PreClose() {}
	protected override void PostOpen() {}
	protected override void PostClose() {}

	protected override void SetContents() {}
	protected override void SetContentsLazy() {}
	
	protected override void OnFocusImpl(bool focus, object triggerObj) {
		
	}
	
	/// <summary>
	/// 팝업이 생성되는 시점에 1회 호출된다. 버튼에 Callback 을 붙일때 쓰인다.
	/// </summary>
	/// <param name="window">Window.</param>
	protected override void Init(UIWindow window) {
		window.AddCallback(RETURN_BUTTON, Close);
		window.AddCallback(STAY_BUTTON, Close);
	}
	
	/// <summary>
	/// 요청이 필요한 정보를 서버로 요청
	/// </summary>
	/// <param name="seed">Open 에 넘겨진 데이터</param>
	/// <param name="callback">완료시 호출</param>
	protected override void GetContents(object seed, System.Action callback) {
		// Nothing is fetched, so the callback runs at once.
		ActionEx.Call(callback);
	}
	
	public static void Open(object data, System.Action<WormholePopup> callback = null) {
		PopupManager.Open<WormholePopup>(data, callback);
	}
}
