/*
 * Grid cell that shows a cost's icon and needed count, red when the held amount is short. The
 * lord's gold, food or rune is the held amount for those types; any other type uses the cost's
 * Have_count.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class CostNeedCell : UIGridCell 
{
    public TexLoader texLoader;
    public UILabel labelNeedNum;

    protected override void InitCell(object val)
    {
        MsgCost cost = val as MsgCost;
        MsgLord lord = Net.Instance.GetLord();
        texLoader.SetCostIcon(cost);

        int invenCost = cost.Have_count;
        if (cost.Type_cost == "GOLD") invenCost = lord.Gold;
        else if (cost.Type_cost == "FOOD") invenCost = lord.Food;
        else if (cost.Type_cost == "RUNE") invenCost = lord.Rune;

        labelNeedNum.SetText("[{0}]{1}[-]", cost.Need_count > invenCost ? "ff0000" : "ffffff", cost.Need_count);
    }
}
