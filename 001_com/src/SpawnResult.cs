/*
 * Fills a result view for one explored spawn. Every icon gets the spawn's image, and the reward
 * message is split into a description and a "+value" text for the matching labels. Once the labels
 * are filled, it raises the spawn.reward event with the cell, and that event drives the reward
 * animation. Align shows one of three pivot objects, and enabling or disabling the component hides
 * all three again.
 */
using System;
using UnityEngine;
using valvanor.ngui;


public class SpawnResult : MonoBehaviour
{
	public TexLoader[] texture;
	public UILabel[] desc;
	public UILabel[] val;

	public GameObject pivotL;
	public GameObject pivotR;
	public GameObject pivotC;
	TextAlignment align;
	public void SetData(ExploreSpawn cell, float delay = 0f)
	{
		var spawn = cell.data;
		var gain = cell.rewardGain;
		// Icons are set before the null check, so they update even when the labels are cleared
		// below.
		texture.ForEach(t=>t.SetSpawnIcon(spawn));

		if (spawn == null || cell.rewardGain == null) {
			desc.ForEachEx(l=>l.SetText(string.Empty));
			val.ForEachEx(l=>l.SetText(string.Empty));
			return;
		}
		
		string msg = gain.Message;
		string descText = null;
		string valText = null;
		// Splits on the first colon: "Gold:50" gives desc "Gold" and val "+50". Empty parts are
		// kept, so ":50" gives desc "" and val "+50".
		if (msg.IsNotEmpty() && msg.Contains(":")) {
			string[] parts = msg.Split(new string[]{":"}, System.StringSplitOptions.None);
			descText = parts[0];
			// Only the second piece is used: "a:b:c" gives val "+b".
			valText = "+" + parts[1];
		} else {
			// With no colon, the whole message becomes the description and valText stays null for
			// the value labels.
			descText = msg;
		}

		desc.ForEach(d=>d.SetText(descText));
		val.ForEach(v=>v.SetText(valText));

		EventComponent.SendEvent("spawn.reward", cell);
	}

	/// <summary>
	/// Only turns a pivot on; the other pivots are switched off by OnEnable and OnDisable, not
	/// here.
	/// </summary>
	public void Align(TextAlignment align) {
		if (align == TextAlignment.Left) {
			pivotL.SetActive(true);
		} else if (align == TextAlignment.Right) {
			pivotR.SetActive(true);
		} else {
			pivotC.SetActive(true);
		}
	}

	void OnEnable() {
		pivotC.SetActiveEx(false);
		pivotL.SetActiveEx(false);
		pivotR.SetActiveEx(false);
	}

	void OnDisable() {
		pivotC.SetActiveEx(false);
		pivotL.SetActiveEx(false);
		pivotR.SetActiveEx(false);
	}
}
