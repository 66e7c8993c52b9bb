/*
 * Grid cell that shows one cost entry with its icon, name and needed amount, and colours the
 * amount red when the player holds less than is needed.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class CostCell : UIGridCell
{
    public TexLoader texLoader;
    public UILabel labelName;
    public UILabel labelNeedNum;
    protected override void InitCell(object val)
    {
        MsgCost cost = val as MsgCost;
        texLoader.SetCostIcon(cost);

        // The held amount comes from the inventory callback, so both labels are filled only when
        // that response arrives.
        Net.Instance.GetInventory((MsgItemInventoryResponse res) =>
        {
            var gems = res.Gems;
            int invenCost = 0;
            // With no gem list the cost's own Have_count is used; otherwise the last gem whose Id
            // matches Cost_id sets the amount, and no match leaves 0.
            if (gems == null)
            {
                invenCost = cost.Have_count;
            }
            else
            {
                foreach (MsgGem g in gems)
                {
                    if (g.Id == cost.Cost_id)
                    {
                        invenCost = g.Amount;
                    }
                }
            }

            // A cell with its own amount label splits name and count; otherwise both go in one
            // label. Need 5 with 3 held puts the 5 in ff0000.
            if (labelNeedNum != null)
            {
                labelName.SetText("{0}", cost.Cost_name);
                labelNeedNum.SetText("[{0}] x {1}[-]", cost.Need_count > invenCost ? "ff0000" : "ffffff", cost.Need_count);
            }
            else
            {
                labelName.SetText("{0} x [{1}]{2}[-]", cost.Cost_name, cost.Need_count > invenCost ? "ff0000" : "ffffff", cost.Need_count);
            }
        });
    }
}
