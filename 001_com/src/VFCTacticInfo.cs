/*
 * Shows up to the given number of chosen tactics as icons, slot by slot, with the "empty" switch
 * state for unused slots. The list must not be longer than the icon and switch arrays.
 */
using System.Collections.Generic;
using UnityEngine;
using valvanor;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;
using config;

public class VFCTacticInfo : MonoBehaviour
{
	public TexLoader[] icon;
	public ObjSwitch[] switches;	
	List<MsgVfcSpellInfo> data;
	
	public void Init(List<MsgVfcSpellInfo> tacticList)
	{
		data = tacticList;

		// Every slot is reset first, so slots beyond the list stay empty.
		ClearAll(); 
		
		for(int i=0; i<tacticList.Count; i++)
		{
			// A null entry clears its slot and ends the fill; the later slots stay cleared.
			if(tacticList[i].IsNull())
			{
				Clear(i);
				break;
			}
			
			TexLoaderEx.SetVFCTacticIcon(icon[i], tacticList[i].Spell_id);
			switches[i].Set("item");
		}
	}
	
	public List<MsgVfcSpellInfo> GetTacticData()
	{
		return data;
	}

	
	void Clear(int i)
	{
		icon[i].Clear();
		switches[i].Set("empty");
	}
	
	void ClearAll()
	{
		for(int i=0; i<icon.Length; i++)
		{
			icon[i].Clear();
			switches[i].Set("empty");
		}
	}
}
