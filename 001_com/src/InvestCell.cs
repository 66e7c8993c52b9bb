/*
 * A grid cell for one investment option of a visitor. InitCell stores the InvestCellData, fills in
 * the name, development points and gold cost, and routes the button to OnInvest. OnInvest checks
 * gold locally first. With enough gold it sends the invest request and shows a title popup with
 * the points gained when the reply arrives; without enough it reports an "invest_fail" event to
 * Sway with the shortfall.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;
using System.Collections.Generic;

public class InvestCell : UIGridCell
{
    public UILabel title;
    public UILabel devBonus;
    public UILabel gold;
    public UIButton investButton;

    InvestCellData data;

    protected override void InitCell(object val)
    {
        data = val as InvestCellData;

        title.SetText(data.option.Name);        
        devBonus.SetPlainNumber(data.option.Dev_point);
        gold.SetPlainNumber(data.option.Gold_cost);
        investButton.SetCallback(OnInvest);
    }

    void OnInvest()
    {
        bool isEnough = Net.Instance.CheckResourceEnough(data.option.Gold_cost, NavigatorCondiType.GOLD);
        if (isEnough)
        {
            Net.Instance.InvestVisitor(data.visitorId, data.option.Option_id,
                (MsgLegionInvestResponse res) =>{
                        string label = string.Format("{0} {1}", data.option.Dev_point, Message.Get("POINT_UP"));
                        TitleMessagePopup.OpenTitleMessagePopup(Message.Get("2721"), label);
                    }
            );
        }
        else
        {
            // Copies the shared Sway parameters so the keys added below do not go into the source
            // dictionary; Add throws if that source already holds one of these keys.
            var param = new Dictionary<string, string>(Net.Instance.setAndGetSwayParam());

            param.Add("invest_party", data.visitorId);
            // The shortfall is sent as text: a cost of 500 with 320 gold gives "180".
            param.Add("gold_lack", (data.option.Gold_cost - Net.Instance.GetLord().Gold).ToString());
            param.Add("invest_grade", data.option.Dev_point.ToString()); 

            Sway.trackEvent("invest_fail", param);
        }
    }
}

public class InvestCellData
{
    public MsgInvestOption option;
    public string visitorId;

    public InvestCellData(string visitorId, MsgInvestOption option)
    {
        this.visitorId = visitorId;
        this.option = option;
    }
}
