/*
 * Shows one tower reward in a priority-layer popup. Open passes the reward as the seed,
 * GetContents stores it, and SetContents shows a 1/1 counter and plays the animation's clip.
 */
using System.Collections;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor;
using valvanor.ngui;
using UnityEngine;

public class TowerRewardPopup : PopupBase {
	public EquipmentIcon icon;
	public Queue<MsgReward> rewards;
	public UILabel labelHeroLv;
	public UILabel labelName;
	public UILabel labelEffect;
	public UILabel labelCount;
	public UITexture texEft;
	public HeroGradeView grade;
	public Animation anim;
	public UILabel labelDesc;
	private int totalCount;
	private MsgReward reward;

	protected override void Init(UIWindow window)
	{
		window.AddCallback("block", null);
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

	protected override void GetContents(object seed, System.Action callback)
	{
		// A seed that is not a MsgReward leaves reward null.
		this.reward = seed as MsgReward;
		callback();
	}

	protected override void SetContents()
	{
		// The popup holds one reward, so the counter shows it as the first of one.
		labelCount.SetText("[FBD903]{0}[-]/{1}", 1, 1);
		labelCount.gameObject.SetActive(true);
		anim.PlayIgnoreScale(anim.clip);
	}

	protected override void PostClose()
	{
	}
	public override PopupLayer GetLayer()
	{
		return PopupLayer.PRIORITY2;
	}
	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(MsgReward items, System.Action<TowerRewardPopup> callback = null) {
		// With no reward, no popup opens and the callback gets null straight away.
		if(items != null){
			PopupManager.Open<TowerRewardPopup>(items, callback);
		}else{
			callback.Call<TowerRewardPopup>(null);
		}
	}
}
