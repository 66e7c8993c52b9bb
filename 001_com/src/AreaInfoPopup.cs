/*
 * Shows a popup with an area's name, description, location types and clear rewards. An
 * AreaInfoPopupData seed carries the land-area response and the area summary. GetContents stores
 * it, and SetContents, which runs after the callback, fills the two labels and both grids from it.
 * Init wires only the close button.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class AreaInfoPopup : PopupBase
	{
		public UIGridLayout rwdGrid;
		
		public UIGridLayout blockGrid;
		
		public UILabel labelName;
		
		public UILabel labelDesc;
		
		private AreaInfoPopupData data;

		protected override void Init (UIWindow window)
		{
			window.AddCallback(BTN_CLOSE, Close);
		}
		
		protected override void PreOpen ()
		{
			
		}
		
		protected override void PostOpen ()
		{
		}
		
		protected override void PreClose ()
		{
		}
		
		protected override void PostClose ()
		{
		}
		
		protected override void SetContentsLazy ()
		{
			
		}
		
		protected override void OnFocusImpl(bool focus, System.Object triggerObj)
		{
		}
		
		protected override void GetContents(System.Object seed, Action callback)
		{
			// Stored in a field so that SetContents, which takes no arguments, can read it. The
			// seed must be an AreaInfoPopupData.
			data	= seed as AreaInfoPopupData;
			callback.Call();
		}
		
		protected override void SetContents ()
		{
			labelName.SetText(data.area.Name);
			labelDesc.SetText(data.area.Desc);

			blockGrid.SetModel<string>(this, data.res.Type_locations);
			rwdGrid.SetModel<MsgReward>(this, data.res.Clear_rewards);
		}
		
		public static void Open(
			AreaInfoPopupData res,
			Action<AreaInfoPopup> callback = null)
		{
			PopupManager.Open<AreaInfoPopup>(res, callback);
		}
		
		public override TopMenu.UI_MODE GetUiMode()
		{
			return TopMenu.UI_MODE.STAY;
		}
		
	}

public class AreaInfoPopupData
{
	public MsgLandAreaResponse res;
	public MsgAreaSimple area;
	
	public AreaInfoPopupData(MsgLandAreaResponse res, MsgAreaSimple area)
	{
		this.res = res;
		this.area = area;
	}

}
