/*
 * Popup listing every chaos cube. GetContents fetches the cubes, and SetContents wraps each in a
 * CubeRow numbered by list position and hands them to the grid; ChaosCubeCell uses that number for
 * colour and highlighting. A "chaoscube" event triggers Refresh, and the help button opens
 * ChaosCubeHelp for the first cube.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.util;

/// <summary>
/// Pairs a cube with its zero-based position in the fetched list.
/// </summary>
public class CubeRow {
	public MsgChaosCube cube;
	public int row;
}

public class ChaosCubePopup : PopupBase {
	public UIGridLayout grid;

    public const string DECIDE = "OKButton";
	public const string HELP = "HelpButton";
	
	public List<MsgChaosCube> chaoscubes;
	
    protected override void Init (UIWindow window)
    {
        window.SetCallback(CLOSE, Close);
        window.SetCallback(DECIDE, Close);
        window.SetCallback(HELP, OnHelp);

		RegisterEvent("chaoscube", Refresh);
    }
    
	
	public void OnHelp () {
        // Help uses the first cube; if Get(0) yields null, nothing opens.
        MsgChaosCube c = chaoscubes.Get(0);
        if (c == null) {
            return;
        }
        ChaosCubeHelp.Open(c);
    }
	

    protected override void PreOpen() {

    }

	protected override void PreClose() {

    }

    protected override void PostOpen()  {

    }

    protected override void SetContentsLazy() {

    }

	protected override void PostClose() {

    }

    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.GetChaosCube(h => {
	        chaoscubes =  h.Chaos_cubes;	
	        ActionEx.Call(callback);
        });
    }

    protected override void SetContents() {        
		int i = 0;
		List<CubeRow> cubeRows = new List<CubeRow>();
		foreach (var c in chaoscubes)
		{		
			CubeRow row = new CubeRow();
			row.cube = c;
			row.row = i++;
			cubeRows.Add (row);
		}      
		grid.SetModel(this, cubeRows);
		
		
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {

    }
}
