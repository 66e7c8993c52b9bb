/*
 * Lists the investment options of one visitor, one InvestCellData per MsgInvestOption, each tagged
 * with the visitor id. GetContents only stores the seed and continues at once without a network
 * call. Init subscribes to "visitor.changed" so that a newer copy of the same visitor rebuilds the
 * grid in place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System;

using System.Xml.Serialization;
using valvanor.scene;

/// <summary>
/// 법인 투자 팝업
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class InvestPopup : PopupBase {
	public valvanor.ngui.UIGridLayout investGrid;

	private MsgVisitor data;

    public ObjSwitch switchView;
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

    protected override void SetContentsLazy() {
    }

    /// <summary>
    /// A MsgVisitorPopupData seed also sets the pioneer flag and switchView. A bare MsgVisitor
    /// leaves both untouched.
    /// </summary>
    protected override void GetContents(object seed, Action callback) {
        if (seed is MsgVisitor)
            data = seed as MsgVisitor;
        else
        {
            var vdata = seed as MsgVisitorPopupData;
            data = vdata.visitor;
            pioneer = vdata.is_pioneer;
            switchView.Set(pioneer);
        }

		callback();
    }

    protected override void SetContents() {
		List<InvestCellData> investOptions = new List<InvestCellData>();

		foreach(MsgInvestOption inv in data.Inv_options){
			investOptions.Add(new InvestCellData(data.Visitor_id, inv));
		}

        investGrid.SetModel( this, investOptions);
    }
    protected override void PostClose() {
    }
    /// <summary>
    /// Messages about other visitors are ignored. A matching message replaces data and rebuilds the
    /// cells directly by calling SetContents.
    /// </summary>
    void OnVisitorChange(object o) {
        MsgVisitor msg = o as MsgVisitor;
        if (data.Visitor_id == msg.Visitor_id) {
            this.data = msg;
			SetContents();
        }
    }
	protected override void OnFocusImpl(bool focus, object triggerObj) {
      
    }
	public override TopMenu.UI_MODE GetUiMode() 
	{
    	return TopMenu.UI_MODE.STAY;
    }
}
