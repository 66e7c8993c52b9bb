/*
 * Drives one tappable spawn cell on the explore field: its icon, action-point badge, link and
 * squash animations, and a reward popup. SetData fills the cell from a MsgSpawn, and SetCallback
 * wires the tap handler. OnClickSpawn allows a single pending selection across all cells through
 * the static removedCell. UnlockTouch releases that selection and clears click handlers for the
 * whole group. OnDisable resets animation, tween and handlers so a pooled cell can be reused.
 */
using System;
using System.Collections.Generic;
using com.evlalix.network;
using UnityEngine;
using DaikonForge.Tween;
using TTypes;
using valvanor.ngui;
using TextAlignment = UnityEngine.TextAlignment;

public class ExploreSpawn : MonoBehaviour {
	/// <summary>
	/// Picked by spawn grade in SetData: grade 1 uses index 0 and grade 6 uses the last entry.
	/// </summary>
	public static Color[] gradeColors = new Color[] {
		new Color(0.5f,0.5f,0.5f),
		new Color(127/255f,226/255f,100/255f),
		new Color(100/255f,181/255f,228/255f),
		new Color(199/255f,100/255f,228/255f),
		new Color(241/255f,153/255f,50/255f),
		new Color(1f,0f,0f),
	}; 

	public TexLoader icon;
	public GameObject ap;
	public SpawnResult resultObj;
	public UILabel apCount;
	public Animation anim;
	public AnimationClip linkClip;
	public AnimationClip squashClip;
	public AnimationClip clickClip;
	public AnimationClip feverClip;
	public UIEventTrigger trigger;
	int groupSize;
	MsgSpawn spawn;
	internal MsgPioneerGain gain;
	internal MsgLandPioneerResponse res;
	NetSpawn net;
	List<ExploreSpawn> cellGroup;
	internal Tween<Vector3> moveTween;
	Action<ExploreSpawn> selectCallback;
	/// <summary>
	/// Shared by every cell: while it is set, OnClickSpawn ignores taps, so only one selection is
	/// in flight at a time.
	/// </summary>
	public static ExploreSpawn removedCell;
	internal int comboCnt => this.groupSize;
	internal MsgSpawn data => spawn;
	public MsgPioneerGain rewardGain => gain;

	public void SetData(MsgSpawn data, bool onLink, int groupSize, List<ExploreSpawn> cellGroup) {
		this.groupSize = groupSize;
		this.cellGroup= cellGroup;
		this.spawn = data;
		// The AP badge shows only on a lone cell that costs action points; grouped cells hide it.
		ap.SetActive(data.Need_action_point > 0 && groupSize == 1);
		if (ap.activeSelf && data.Grade <= gradeColors.Length) {
			ap.GetComponent<UISprite>().color = gradeColors[data.Grade-1];
		}
		apCount.SetText(data.Need_action_point.ToString());
		var clip = linkClip.name;
		// A grouped or linked cell loops the link clip. Any other cell stops it and resets the
		// icon scale, which the clip may have left scaled.
		if (groupSize > 1 || onLink) {
			if (!anim.isPlaying) {
				anim.PlayEx(clip);
			}
		} else {
			if (anim.IsPlaying(clip)) {
				anim.Stop(clip);
				icon.transform.localScale = Vector3.one;
			}
		}
		if (icon != null) {
			icon.SetSpawnIcon(data);
		}
	}

	/// <summary>
	/// Adds OnClickSpawn to the trigger. OnDisable clears the trigger's handlers, so a re-enabled
	/// cell needs this call again to respond to taps.
	/// </summary>
	public void SetCallback(Action<ExploreSpawn> selectCallback) {
		this.selectCallback = selectCallback;
		if (trigger != null) {
			trigger.AddCallback(OnClickSpawn);
		}
	}

	public MsgPioneerGain GetGain() {
		return this.gain;
	}

	public void SetRewardMessage(MsgPioneerGain gain, TextAlignment align) {
		this.gain = gain;
		this.resultObj.SetActiveEx(true);
		this.resultObj.SetData(this, 0f);
		this.resultObj.Align(align);
	}

	public void CheckComboAnim() {
		if (this.groupSize > 1) {
			anim.Rewind(squashClip);
			anim.PlayEx(linkClip);
		}
	}

    /// <summary>
    /// Only the cell that took the selection can release it. Releasing also strips click handlers
    /// from its group so those cells cannot be tapped again.
    /// </summary>
    public void UnlockTouch() {
		if (removedCell == this) {
			DisableTouch();
			removedCell = null;
		}
	}

	internal void DisableTouch() {
		if (cellGroup == null) {
			return;
		}
		foreach (var cell in cellGroup) {
			cell.trigger.onClick.Clear();
		}
	}

	void OnDisable() {
		UnlockTouch();
		anim.Rewind();
		// Sampling the link clip at time 0 returns the animated properties to the clip's first
		// frame before stopping.
		anim.Sample(linkClip, 0f);
		anim.Stop();
		if (icon != null) {
			icon.Clear();
		}
		if (moveTween != null) {
			moveTween.Stop();
			moveTween = null;
		}
		this.resultObj.SetActiveEx(false);
		this.selectCallback = null;
		this.trigger.onClick.Clear();
		this.ap.SetActiveEx(false);
	}

	void OnClickSpawn() {
		var field = Net.Instance.GetField(ExploreScene.fieldId);
		// A tap counts only if no selection is pending and the field still lists a spawn with the
		// same location, position and AP cost.
		if (removedCell == null && field.Spawns.Exists(p => p.Type_location == spawn.Type_location && p.Position == spawn.Position  && p.Need_action_point == spawn.Need_action_point)) {
			// Taps are refused only on a fully explored field in normal mode; any other mode stays
			// selectable.
			if (!field.Field.IsNormalMode() || !field.Field.IsFullyExplored()) {
				if (Net.Instance.CheckResourceEnough(spawn.Need_action_point, com.evlalix.network.NavigatorCondiType.AP, null)) {
					removedCell = this;
					selectCallback.Call(this);
				}
			}
		}
	}

	public void SetActive(bool active)
	{
		// Toggles touch through the trigger's BoxCollider2D, which must be on the trigger object.
		this.trigger.GetComponent<BoxCollider2D>().enabled = active;
	}
	public void PlaySquashAnim() {
		if (this.anim == null) return ;
		anim.Rewind(squashClip);
		// When the squash clip ends, CheckComboAnim resumes the link loop for grouped cells.
		anim.PlayEx(this.squashClip, delegate (string clipName) {
			CheckComboAnim();
		});
	}

}
