/*
 * A single tactic (spell) cell in the VFC tactic popup. Init sets its look from the spell's lock
 * state and points, and marks the cell when its spell id is one of the two tactics stored in game
 * prefs for the container. A click flips the toggle and reports the cell through the callback set
 * with SetCallback.
 */
using UnityEngine;
using System;
using com.evlalix.network;
using config.ex;
using valvanor;
using valvanor.ngui;
using valvanor.scene;

public class VFCTacticCell : MonoBehaviour
{
	public UILabel spellLevel; 
	public TexLoader icon;
	public UIToggle toggle;
	public GameObject setFrame;
	public UIButton button;
	public UITexture line;
	public UITexture frame;
	VFCTacticPopup container;
	bool is_init;
	MsgVfcSpellInfo unit;
	Action<VFCTacticCell> callback;

	public void Init(MsgVfcSpellInfo unit, VFCTacticPopup container){
		this.container = container;
		this.unit = unit;                                     
		
		// Locked spells get a gray button.
		if(button != null)
		{
			if(unit.Is_locked) {
				button.defaultColor = Color.gray;
		    } else {
				button.defaultColor = Color.white;
		    }
		    button.UpdateColor(true);
			button.SetCallback(OnClickIcon);
	    }

		if(!frame.IsNull())
		{
			if(unit.Point > 0)
				frame.color = new Color32(0 , 174 , 99 , 255);
			else
				frame.color = new Color32(8, 248 , 255 ,255);
		}
		
		// The line turns green once the points reach the setting's unlock threshold.
		if(!line.IsNull())
		{
			if(unit.Point >= Net.Instance.GetSetting().Vfc_spell_need_unlock_point)
				line.color = new Color32(0, 174,99 ,255);
			else
				line.color = new Color32(45, 67,74 ,255);
		}
		
		// Order 15 is reported to the container through CheckEstuary.
		if(unit.Order == 15)
			container.CheckEstuary(unit);
		
		TexLoaderEx.SetVFCTacticIcon(icon, unit.Spell_id);
		UILabelEx.SetText(spellLevel, unit.Point.ToString() + "/" +  unit.Max_point.ToString());
		// The frame is shown when the spell matches either stored tactic pref, index 0 or 1.
		setFrame.SetActiveEx(unit.Spell_id  == GamePrefs.GetString(container.GetTacticPrefID(0), string.Empty)
			|| unit.Spell_id  == GamePrefs.GetString(container.GetTacticPrefID(1), string.Empty));
				is_init = true;
	}
	
	public bool IsInit()
	{
		return is_init;
	}
	
	public string GetID()
	{
		return unit.Spell_id;
	}
	
	public MsgVfcSpellInfo GetUnit()
	{
		return unit;
	}
	
	/// <summary>
	/// Depth-first search: true if the target is the start unit itself or can be reached through
	/// Next_unit_ids, at any depth.
	/// </summary>
	public static bool CheckSameGradeLine(MsgUnit startUnit, MsgUnit targetUnit)
	{
		if(startUnit.Unit_id == targetUnit.Unit_id) {
			return true;
		}
		
		foreach (string nexttUnitId in startUnit.Next_unit_ids) {
			MsgUnit nexttUnit = HeroUnitPopup.GetUnit(nexttUnitId);
			if(nexttUnitId == targetUnit.Unit_id) {
				return true;
			}
			else {
				if(CheckSameGradeLine(nexttUnit, targetUnit)) {
					return true;
				}
			}
		}
		
		return false;
	}

	public void SetCallback(Action<VFCTacticCell> callback)
	{
		this.callback = callback;
	}
	
	/// <summary>
	/// Unlike Init, this shows points against a fixed 10 and colours the line yellow only above 6.
	/// </summary>
	public void UpdateCell(MsgVfcSpellInfo unit)
	{
		UILabelEx.SetText(spellLevel, unit.Point.ToString() + "/10");
	    if(unit.Point > 6)
			line.color = new Color32(255, 255, 0, 255);
	    else
			line.color = new Color32(45, 67, 74, 255);
	}
	
	void OnClickIcon()
	{
		SetSelected(!toggle.value);
		callback.Call(this);
	}
	
	/// <summary>
	/// Reads the visibility of setFrame, not the toggle state.
	/// </summary>
	public bool IsSelected()
	{
		return setFrame.active;
	}
	
	public void SetSelected(bool sel)
	{
		toggle.Set(sel);
	}
}
