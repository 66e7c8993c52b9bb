/*
 * Lists the lord's active fevers, taken from the cached lord's alert data.
 */
using valvanor.ngui;
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.scene;


	public class FeverTab : UITab {
		public UIGridLayout grid;
		public HeroSkeletonView view;
		public ObjSwitch obj_switch;


	protected override void Init() {
	}
	
	protected override void PreOpen () {}
		
	private List<MsgFever> fever;
	
	protected override void GetContents(object seed, System.Action callback) {
		
		fever = Net.Instance.GetLord().Alert.Fevers;
		
		callback();
	}
	protected override void SetContents() {
		// A null or empty list turns obj_switch off and leaves the grid unset. CheckNewMark
		// likewise shows the new mark only while at least one fever exists.
		if(fever == null||fever.Count == 0) 
			obj_switch.Set(false);
		else{ 
			obj_switch.Set(true);
			grid.SetModel(this, fever);	
		}
		
	}
	
	protected override void PostClose () { }
	
	public void CheckNewMark() {
		SetNewMark(Net.Instance.GetLord().Alert.Fevers.Count > 0);
	}
	

}
