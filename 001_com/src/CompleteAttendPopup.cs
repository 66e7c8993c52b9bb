/*
 * Shows the result of completing attendance: a title, a reward item, a message and, when earned,
 * experience points. OpenRewardComplete passes a CompleteAttendPopupData to PopupManager.
 * GetContents stores it and signals ready, and SetContents then fills the labels and starts the
 * completion animation, whose callback plays the particle effect. PreOpen stops the particle
 * first, so it only starts from that callback. The window's CLOSE callback closes the popup.
 */
using System;
using UnityEngine;
using config.ex;
using com.evlalix.effect;

[RequireComponent (typeof(UIWindow))]
public class CompleteAttendPopup : PopupBase {
	private CompleteAttendPopupData data;
	public valvanor.scene.ObjSwitch objSwitch;
	public Animation completeAnim;
	public UILabel labelTitle;
	public UILabel labelExp;
	public RewardItem reward_item;
	public UILabel labelMessage;
	public ParticleLoader particle;

	protected override void Init(UIWindow window) {
		this.Window.AddCallback(CLOSE, RequestClose);
	}

	protected override void PreOpen()
	{

		particle.Stop();
	}
	
	protected override void PreClose() { }
	protected override void PostOpen() {
	}
	
	protected override void SetContentsLazy() { }

	protected override void PostClose() { }

	protected override void PlayAudio() {
	}

	/// <summary>
	/// UI를 세팅한다.
	/// </summary>
	/// <param name="seed">UI를 설정하는데 필요한 데이터</param>
	/// <param name="callback">설정이 완료되었음을 알리기 위해 실행하는 콜백</param>
	protected override void GetContents (System.Object seed, Action callback) {
		// SetContents reads data without a null check, so callers must pass a
		// CompleteAttendPopupData as the seed.
		this.data = seed as CompleteAttendPopupData;
		callback();
	}

	void PlayEffect() {
		NGUIEx.PlayUI(this.particle);
	}
	
	/// <summary>
	/// PopupBase의 SetContents를 오버라이드
	/// </summary>
	protected override void SetContents () {
		completeAnim.PlayEx(delegate(string s){
			
			PlayEffect ();
		});
		
		// objSwitch toggles the experience display: an add_point of 30 shows "30" with the switch
		// on, while zero or a negative value turns it off and leaves labelExp unset.
		if (this.data.add_point > 0) {
			labelExp.SetNumber((long)this.data.add_point);
			this.objSwitch.Set(true);
		} else {
			this.objSwitch.Set(false);
		}

		labelTitle.SetText (Message.Get ("8089"));

		MsgRewardGain reward = this.data.gain;
		reward_item.SetRewardGain(reward);
		
		string messege = Message.Get("4943");
		labelMessage.SetText (messege);

		this.PlayAudio();
	}
	
	private void RequestClose() {
		this.Close();
	}

	private void InvokeClose(int value) {
		this.Invoke("Close", value);
	}

	/// <summary>
	/// Placed on the PRIORITY1 layer, with the top menu left as it is (STAY).
	/// </summary>
	public override PopupLayer GetLayer() {
		return PopupLayer.PRIORITY1;
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	protected override void OnFocusImpl(bool focus, System.Object triggerObj) { }

	///////////////// void statics /////////////////////////////////////////////
	static public void OpenRewardComplete(CompleteAttendPopupData data, Action<CompleteAttendPopup> callback=null) {
		PopupManager.Open<CompleteAttendPopup>(data, callback);
	}
}

/// <summary>
/// Carries the reward to show together with the experience points gained.
/// </summary>
public class CompleteAttendPopupData {
	public MsgRewardGain gain;
	public int add_point;

	public CompleteAttendPopupData(MsgRewardGain gain, int add_point) {
		this.gain = gain;
		this.add_point = add_point;
	}
}
