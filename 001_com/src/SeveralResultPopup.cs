/*
 * Summarises a conquest of several battles. The popup takes a MsgConquestReport seed and builds
 * one SeveralResultData per battle, numbered from 1. The grid renders each as a SeveralResultCell
 * with win or loss, the player's party thumbnails and a detail button. The title shows the overall
 * result and the description the points earned.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.scene;

public class SeveralResultCell : UIGridCell {
	public UIGridLayout thumbGrid;
	public ObjSwitch winSwitch;
	public UILabel teamName;
	public UIButton detailBtn;
	
	private SeveralResultData data;


	protected override void InitCell (object val) {
		data = val as SeveralResultData;
		winSwitch.Set(data.report.AmIWinner());
		List<MsgHero> heroes =data.report.GetMyParty().GetHeroes(); 
		List<HeroThumbnailCellData> thumbData = heroes.ConvertAll(h => new HeroThumbnailCellData(h));
		thumbGrid.SetModel(this, thumbData);
		teamName.SetMessage("4859", data.idx);
		detailBtn.SetCallback(OnDetail);
	}
	void OnDetail() {
		// Opens the detail view with a null first argument and this battle's report.
		BattleDetailPopup.Open(new BattleReportData(null, data.report));
		
	}
	
	
}
public class SeveralResultData {
	public MsgBattleReport report;
	public int idx;
	public SeveralResultData(MsgBattleReport r, int i) {
		report  =r;
		idx = i;
	}
}

public class SeveralResultPopup : PopupBase {
	private const string DETAIL_BUTTON = "detail_btn";
	public const string CONFIRM_BUTTON = "confirm_btn";
	
	public ObjSwitch titleSwitch;
	public UILabel desc;
	public UIGridLayout grid;
	MsgConquestReport report;

	protected override void Init(UIWindow window) {
		window.AddCallback(CONFIRM_BUTTON, Close);
		desc.supportEncoding = true;
	}
	
	protected override void PreOpen() {}
	
	protected override void PreClose() {}

	protected override void PostOpen() {}
	
	protected override void PostClose() {}
	protected override void SetContentsLazy() {}
	protected override void OnFocusImpl (bool focus, object triggerObj) {}
	protected override void GetContents(object seed, System.Action callback) {
		report = seed as MsgConquestReport;
		callback.Call();
	}
	protected override void SetContents() {
		List<SeveralResultData> reportData = new List<SeveralResultData>();
		List<MsgBattleReport> reports = report.Reports;
		int w = 0, l = 0;
		for (int  i= 0; i < reports.Count; i++ ) {
			if (reports[i].AmIWinner()) w++;
			else l++;
			reportData.Add(new SeveralResultData(reports[i], i+1));
		}
		grid.SetModel(this, reportData);
		// Compares battle counts: 2 wins and 1 loss gives WIN, 1 win and 2 losses gives LOSE, and
		// equal counts give DRAW.
		if (w > l) titleSwitch.Set(ConquestResultType.WIN);
		else if (w < l) titleSwitch.Set(ConquestResultType.LOSE);
		else titleSwitch.Set(ConquestResultType.DRAW);
		// Whether the player defended is judged from the first battle only, by comparing its own
		// party with the defending party. This picks the defense or offense total and needs at
		// least one report.
		bool defense = reports[0].GetMyParty() == reports[0].Battle_party_defense;
		int point = defense ? report.Defense_point: report.Offense_point;
		string pointMsg =Message.Get("4870") ;
		string sortPoint = Message.Get("4860", "[00FF00]+" + point + "[-]");
		desc.SetText(pointMsg + " " + sortPoint);
	}
	
	public static void Open(MsgConquestReport report, System.Action<SeveralResultPopup> callback=null) {
		PopupManager.Open<SeveralResultPopup>(report, callback);
	}
}
