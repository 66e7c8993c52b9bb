/*
 * Grid cell for one step of a hero's unit promotion. It binds the promote button, shows the
 * current unit through PromotionUnit, and turns the promote switch on only when a different next
 * unit exists. The title is the next unit's name with the upgrade text, or the current unit's name
 * when there is no next unit.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class HeroPromotionCell : UIGridCell
{
    public UILabel title;
    public UILabel levelReq;
    public PromotionUnit curUnit;
    public PromotionUnit nextUnit;
    public UILabel permitReq;
    public UILabel permitPossess;
    public UILabel foodReq;
    public UILabel successPossibility;
    public UIButton promoteButton;
    public ObjSwitch promoteSwitch;

    HeroPromotionCellData data;

    protected override void InitCell(object val)
    {
        EventDelegate.Set(promoteButton.onClick, OnPromote);
				
        data = val as HeroPromotionCellData;
        MsgUnit cur = data.cur;
        MsgUnit next = data.next;
        curUnit.Init(data.hero, cur);
		// A next unit equal to cur counts as no promotion.
		promoteSwitch.Set(next != null && cur != next);		
		int barrackLv = Net.Instance.GetBuilding(BuildingId.BARRACKS).Level; // 군사 학교.
		if (next != null) 
		{
			title.SetText("{0} {1}", next.Name, Message.Get("UNIT_UPGRADE"));
		}
		else
		{
			title.SetText(cur.Name);
		}
    }
    
	void OnPromote()
    {
    }
}
