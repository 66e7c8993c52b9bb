using System;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class RecommendInputPopup : PopupBase
{
	public UILabel detail;
	public UILabel lordName;
	public UIButton confirmBtn;

	protected override void Init(UIWindow window)
	{
		window.AddCallback(CLOSE, Close);
		window.AddCallback("confirmButton", OnButton);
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

	protected override void GetContents(System.Object seed, Action callback)
	{
        callback();
	}

	protected override void SetContents()
	{
		MsgLord info = Net.Instance.GetLord();
		// The text shows how many referral rewards the lord has received so far.
		detail.SetText (Message.Get("RECOMMEND_WINDOW_TEXT1", info.Recommend_get_count));
		// Confirm stays disabled until OnChange sees a name typed in.
		confirmBtn.SetButtonActive (false,true);
    }

    /// <summary>
    /// seed and callback are passed on to PopupManager; the callback runs when the popup closes.
    /// </summary>
    public static void Open(System.Object seed=null, Action<RecommendInputPopup> callback=null)
	{
		PopupManager.Open<RecommendInputPopup>(seed, callback);
	}

	void OnButton()
	{
		// 추천인 입력 완료 버튼 누르면 
		Net.Instance.RecommendLord(
			lordName.text, // String 적용 가능 추천 입력 string 가능
			res=>{
				// Only the success path gives feedback here.
				Notice.ShowNotice("RECOMMEND_NAME_SUCCESS");
			} // MsgAuthRecommenderResponse
		);
	}

	/// <summary>
	/// Bound to the name input's change event.
	/// </summary>
	public void OnChange(){
		confirmBtn.SetButtonActive(lordName.text != string.Empty, true);
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj)
	{
	}
}
