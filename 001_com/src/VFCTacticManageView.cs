/*
 * Detail panel for one tactic with invest and set buttons. Refresh works out which buttons are
 * active and their labels from the tactic's lock state, points and mount status. CanUnlock checks
 * the points of earlier nodes of the same attribute through the container. Both buttons forward to
 * the container and then refresh the panel.
 */
using UnityEngine;
using System;
using com.evlalix.network;
using config.ex;
using valvanor;
using valvanor.ngui;
using valvanor.scene;

public class VFCTacticManageView : MonoBehaviour
{
	public VFCTacticSelectedVIew cell;
	public UIButton invest_btn;
	public UIButton set_btn;
	public UILabel set_btn_label;
	public UILabel invest_btn_label;
	bool isSet;
	MsgVfcSpellInfo tacticInfo;
	VFCTacticPopup container;
	Action<MsgVfcSpellInfo> callback;
	
	public void Init(MsgVfcSpellInfo tactic, VFCTacticPopup container, Action<MsgVfcSpellInfo> callback)
	{
		invest_btn.SetCallback(OnInvest);
		set_btn.SetCallback(OnSet);
		this.callback = callback;
		
		// Clicking the shown cell while a tactic is set clears the buttons and passes the tactic
		// to the caller's callback.
		cell.SetCallback(p=>{
			if(isSet)
			{
				Clear();
				if(!callback.IsNull())
					callback.Call(tacticInfo);
			}
		});
		
		Refresh(tactic, container);
	}
	
	public void Refresh(MsgVfcSpellInfo tactic, VFCTacticPopup container)
	{
		tacticInfo = tactic;
		this.container = container;
		cell.Init(tactic);
		// With no tactic both buttons are disabled, and isSet keeps its previous value.
		if(tactic.IsNull()) 
		{
			set_btn.SetButtonActive(false, true);
			invest_btn.SetButtonActive(false, true);
		}
		else
		{
			// Set is offered for an unlockable tactic or for an unlocked one that already has
			// points. Invest needs the tactic to be unlockable and below Max_point.
			set_btn.SetButtonActive(CanUnlock(tactic) || (!tactic.Is_locked && tactic.Point > 0), true);
			invest_btn.SetButtonActive(CanUnlock(tactic) && tactic.Point < tactic.Max_point, true);
			
			invest_btn_label.SetText(tactic.Is_locked?Message.Get("8206"):tactic.Point<tactic.Max_point?Message.Get("1636"):Message.Get("2519") );
			set_btn_label.SetText(tactic.Is_locked?Message.Get("8205"):container.IsMount(tactic.Spell_id)?Message.Get("8217"):Message.Get("8201") );
			
			isSet = true;
		}
	}
	
	public bool IsSet()
	{
		return isSet;
	}
	
	public MsgVfcSpellInfo GetTacticInfo()
	{
		return tacticInfo;
	}
	
	void Clear()
	{
		set_btn.SetButtonActive(false, true);
		invest_btn.SetButtonActive(false, true);
		isSet = false;
	}
	
	void OnButton()
	{
		
	}
	
	/// <summary>
	/// Order 15 needs orders 14, 13 and 12 at the unlock threshold. Orders above 15 need the node
	/// just before them. Orders 0 to 2 are always open. Any other order needs the node three back,
	/// so order 7 depends on order 4.
	/// </summary>
	public bool CanUnlock(MsgVfcSpellInfo tactic)
	{
		var order = tactic.Order;
		var sameList = container.GetSpecificTactics(tactic.Attribute_type);
		var need_unlock_point = Net.Instance.GetSetting().Vfc_spell_need_unlock_point;
	    try {
		if(order == 15) //最後のノードの時の条件
		    return 	(sameList.Find(p=>p.Order == order-1).Point >= need_unlock_point && 
				 sameList.Find(p=>p.Order == order-2).Point >= need_unlock_point &&
				 sameList.Find(p=>p.Order == order-3).Point >= need_unlock_point);
		else if(order > 15) // ALLastのノードの時の条件
		{
		    int preOrder = order - 1;
		    return sameList.Find(p=>p.Order == preOrder).Point >= need_unlock_point;
		}
		else if(order < 3) // 最初のノードの時の条件
		{
		    return true;
		}
		else // 通常の条件
		{ 	 
		    int preOrder = order - 3;
		    return sameList.Find(p=>p.Order == preOrder).Point >= need_unlock_point;
		}
	    } catch(Exception) {
		return false;
	    }
	}

	void OnInvest()
	{
		container.OnSelectIcon(tacticInfo, tacticInfo.Is_locked);
		Refresh(tacticInfo, container);
	}

	/// <summary>
	/// A locked tactic goes to OnSelectIcon with false; an unlocked one is mounted through
	/// OnSelectSkill.
	/// </summary>
	void OnSet()
	{
		if(tacticInfo.Is_locked)
			container.OnSelectIcon(tacticInfo, false);
		else
			container.OnSelectSkill(tacticInfo);
		Refresh(tacticInfo, container);
	}
}
