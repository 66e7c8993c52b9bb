/*
 * Popup listing the winners of one chaos cube. GetContents takes the cube from the seed, requests
 * its history by id, and signals readiness only once the response is stored, so SetContents can
 * fill the grid from it.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;

public class ChaosCubeHistory : PopupBase {
    public const string DECIDE = "OKButton";

	/// <summary>
	/// Set in the network response and null until GetContents' request completes.
	/// </summary>
	public MsgItemChaoscubehistoryResponse history;

	public UIGridLayout historyGrid;
    public UILabel desc;

    protected override void Init (UIWindow window)
    {
        window.SetCallback(CLOSE, Close);
        window.SetCallback(DECIDE, Close);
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

    protected override void GetContents(object seed, System.Action callback) {
		MsgChaosCube cube = seed as MsgChaosCube;
		Net.Instance.GetChaosCubeHistory(cube.Id, h => {
			history = h;
			ActionEx.Call(callback);
		});
    }

    protected override void SetContents() {
		historyGrid.SetModel(this, history.Winners);
		if (history.Winners.Count > 0) {
			// The description label is visible only when there are no winners.
			desc.enabled = false;
		} else {
			desc.enabled = true;
		}
	}


	protected override void OnFocusImpl(bool focus, object triggerObj) {

    }

	public static void Open(MsgChaosCube cube, System.Action<ChaosCubeHistory> callback = null) {
		PopupManager.Open<ChaosCubeHistory>(cube, callback);
    }
}
