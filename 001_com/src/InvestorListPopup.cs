/*
 * Shows the investors of one visitor as a numbered list. InvestorListPopup stores the visitor from
 * the seed and builds one InvestorListCellData per entry of Investors, in list order.
 * InvestorListCell renders a row with its rank, name, dev points and grade bonus, and colours it
 * differently when the investor is the current lord. A "visitor.changed" event for the same
 * visitor id reloads the popup through RefreshSeed. OnInvest opens InvestPopup for the same
 * visitor.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;

using System.Xml.Serialization;
using valvanor.scene;
using com.evlalix.network;

public class InvestorListCell : valvanor.ngui.UIGridCell {
	public UILabel lordName;
	public UILabel point;
	public UILabel gradeBonus;

	public Color myColor;
	public Color otherColor;
	private InvestorListCellData data;
	
	protected override void InitCell(object val){
		this.data = val as InvestorListCellData;
		
		// Prints the rank and name, e.g. order 3 gives "3. Name".
		lordName.SetText("{0}. {1}", data.order, data.investor.Name);
		// N0 groups thousands without decimals, e.g. 12345 becomes "12,345".
		point.SetText(string.Format("{0:N0}", data.investor.Dev));
		// A positive bonus shows the VISITOR_RANK_CAN text followed by "(+n)". Zero or a negative
		// bonus shows only the number.
		if(data.investor.Grade_bonus > 0) {
			gradeBonus.SetText("{0} (+{1})", Message.Get("VISITOR_RANK_CAN"), data.investor.Grade_bonus);
		}
		else {
            gradeBonus.SetPlainNumber(data.investor.Grade_bonus);
		}
		// The same colour choice applies to all three labels, so a row is highlighted as a whole.
		lordName.color = data.mine ? myColor: otherColor;
		point.color = data.mine ? myColor: otherColor;
		gradeBonus.color = data.mine ? myColor: otherColor;		
	}
}

public class InvestorListCellData {
	/// <summary>
	/// One-based position of the investor in visitor.Investors.
	/// </summary>
	public readonly int order;
	public readonly MsgInvestor investor;
	/// <summary>
	/// Set by the popup when the investor's name equals the current lord's name.
	/// </summary>
	public bool mine;
	
	public InvestorListCellData(int order, MsgInvestor inv, bool mine){
		this.order = order;
		this.investor = inv;
		this.mine = mine;
	}
}


/// <summary>
/// 법인 투자 리스트
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class InvestorListPopup : PopupBase {
	public UILabel labelTitle;
	public valvanor.ngui.UIGridLayout investGrid;
    public ObjSwitch switchView;
    private MsgVisitor visitor;
    private bool pioneer;

	protected override void Init(UIWindow window){
		RegisterEvent("visitor.changed", OnVisitorChange);
	}

	protected override void PreOpen(){
    }
    protected override void PreClose() {
    }
    protected override void PostOpen(){
    }
    protected override void PostClose() {
    }
    /// <summary>
    /// Only an update for the visitor currently shown is passed on. It hands the newer message to
    /// RefreshSeed.
    /// </summary>
    void OnVisitorChange(object o) {
        MsgVisitor msg = o as MsgVisitor;
        if (visitor.Visitor_id == msg.Visitor_id) {
            RefreshSeed(msg);
        }
    }
    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        if (seed is MsgVisitor)
            this.visitor = seed as MsgVisitor;
        else {
            var data = seed as MsgVisitorPopupData;
            visitor = data.visitor;
            pioneer = data.is_pioneer;
            switchView.Set(pioneer);
        }
		callback();
    }
	protected override void SetContents() {
        MsgLord lord = Net.Instance.GetLord();
        labelTitle.SetText(Message.Get("INVESTOR_INFO"));
		List<InvestorListCellData> data = new List<InvestorListCellData>();
		// Numbering starts at 1 and follows list order. A row is marked as mine by comparing names
		// with the lord returned by Net.Instance.GetLord().
		for(int idx = 0; idx < visitor.Investors.Count; idx++){
			MsgInvestor inv = visitor.Investors[idx];
			data.Add(new InvestorListCellData(idx + 1, inv, inv.Name == lord.Name));
        }
        investGrid.SetModel(this, data);
	}

	/// <summary>
	/// Passes the visitor together with the current pioneer flag, so InvestPopup sets its
	/// switchView the same way.
	/// </summary>
	void OnInvest(){
		PopupManager.Open<InvestPopup>(new MsgVisitorPopupData(visitor, pioneer));
    }
	void OnMoreRanking(){
    }
    void OnOpenCard(){

    }
    void OnOpenCardList(){
    }
	public override TopMenu.UI_MODE GetUiMode() 
	{
    	return TopMenu.UI_MODE.STAY;
    }
	protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open (object visitor, Action<InvestorListPopup> callback = null)
    {
        PopupManager.Open<InvestorListPopup>(visitor, callback);
    }
}
