/*
 * Announces a visitor found while pioneering land. Open packs the spawn data and the pioneer
 * response into VisitorEncounterPopupData, and GetContents stores it as the seed. SetContents
 * reads the visitor of the first gain to fill the rank sprite, grade stars, name, message and
 * remaining time. The city button closes the popup and switches to the "city" scene, while the ok
 * and close buttons only close it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

using System.Xml.Serialization;
using valvanor.scene;

[RequireComponent(typeof(UIWindow))]
public class VisitorEncounterPopup : PopupBase {
	public valvanor.ngui.TexLoader icon;
	public UISprite rank;
	public valvanor.ngui.UIGridLayout gradeGrid;
	public UILabel grade;
	public UILabel encounter;
	public UILabel desc;
	public TimerBar timer;
	
	private VisitorEncounterPopupData data;
   
   	protected override void Init(UIWindow window) {
        Window.AddCallback(CLOSE, Close);
		window.AddCallback("cityButton", OnMoveToCity);
		window.AddCallback("okButton", Close);
	}
	protected override void PreOpen() {
    }
    protected override void PreClose() {
    }
    protected override void PostOpen() {
    }
    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        this.data = seed as VisitorEncounterPopupData;
		callback();
    }

	void OnMoveToCity(){
		Close();
		TransitionPopup.ChangeScene("city");
	}

    protected override void SetContents() {
		// Only the first entry of Gains is shown.
		var visitor = data.res.Gains[0].Visitor;
		// The sprite name comes from the lower-cased rank, e.g. Dev_rank "S" gives "txt_rank_s".
		rank.spriteName = "txt_rank_"+visitor.Dev_rank.ToLower();
		gradeGrid.SetDummyModel(visitor.GetCardGrade().grade);
		grade.SetText(visitor.Type_card_grade_max);
		encounter.SetText(Message.Get("VISITOR_"+visitor.Visitor_id));
		desc.SetText(data.res.Gains[0].Message);
		timer.Init(LocalTime.GetTimer(visitor));
    }
    protected override void PostClose() {
    }
	protected override void OnFocusImpl(bool focus, object triggerObj) {
      
    }
	
	public static void Open(MsgSpawn spawnData, MsgLandPioneerResponse res, Action<VisitorEncounterPopup> callback = null) {
		PopupManager.Open<VisitorEncounterPopup>(new VisitorEncounterPopupData(spawnData, res), callback);
    }
	
}

/// <summary>
/// Read-only pair handed to the popup as its seed.
/// </summary>
public class VisitorEncounterPopupData {
    public readonly MsgSpawn spawn;
	public readonly MsgLandPioneerResponse res;
	
	public VisitorEncounterPopupData(MsgSpawn spawn, MsgLandPioneerResponse res){
		this.spawn = spawn;
		this.res = res;
	}
}
