/*
 * Plays a floor-clear animation and grants the floor's rewards once the animation ends. isEndStep
 * is 0 after PreOpen, 1 once SetContentsLazy starts the animation, and 2 once Update sees it stop.
 * Moving to step 2 also hands the gains to SetRewardsGain, which happens once. The close button
 * works only at step 2 and never while the animation plays.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;

[RequireComponent(typeof(UIWindow))]
public class TowerClearPopup : PopupBase {
	public UILabel labelTitle;
	public Animation anim;
	public GameObject objEft;

	private int isEndStep=0;
	private TowerClearPopupData floor_data;

	protected override void Init(UIWindow window)
	{
		window.AddCallback (CLOSE, RequestClose);
	}
	
	protected override void PreOpen()
	{
		isEndStep = 0;
		objEft.SetActiveEx (false);
	}
	
	protected override void PreClose()
	{
	}

	protected override void PostOpen()
	{
	}

	protected override void SetContentsLazy()
	{
		anim.Play ();
		isEndStep = 1;
	}
	
	protected override void GetContents(object seed, System.Action callback)
	{
		// The seed is read as TowerClearPopupData, and its floor name becomes the title.
		floor_data = seed as TowerClearPopupData;
		labelTitle.SetText (floor_data.floor.Name);
		callback.Call ();
	}
	
	protected override void SetContents()
	{
	}

	private void RequestClose(){
		if (anim.isPlaying) {
			return;
		}
		
		if (isEndStep == 2) {
			Close ();
		} 
	}


	protected override void Update ()
	{
		if (!anim.isPlaying &&  isEndStep == 1) {
			isEndStep = 2;
			if(floor_data.gain != null){
				Net.Instance.SetRewardsGain(floor_data.gain,TrackEventName.TOWER_CLEAR_REWARD,false);
			}
		}
	}

	protected override void PostClose()
	{
	}
	
	protected override void OnFocusImpl(bool focus, object triggerObj)
	{
	}

	public static void Open(TowerClearPopupData floor_data, System.Action<TowerClearPopup> callback = null){
		PopupManager.Open<TowerClearPopup> (floor_data,callback);
	}}

/// <summary>
/// Carries the cleared floor and the rewards gained; it is passed to the popup as its seed.
/// </summary>
public class TowerClearPopupData{
	public MsgTowerFloor floor;
	public List<MsgRewardGain> gain;

	public TowerClearPopupData(MsgTowerFloor floor, List<MsgRewardGain> gain){
		this.floor = floor;
		this.gain = gain;
	}
}
