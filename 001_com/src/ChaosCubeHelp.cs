/*
 * Help popup for a chaos cube, opened with the cube as its seed. It lists the ultimate reward
 * names, joined by commas, in one label and the normal reward names in a grid. Both the close and
 * OK buttons just close it.
 */
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;
using valvanor.util;

public class ChaosCubeHelp : PopupBase {
    public const string DECIDE = "OKButton";

	public MsgChaosCube cube;
	public UILabel lbCube_sp;
	public UIGridLayout labelGrid;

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
		cube = seed as MsgChaosCube;
        callback();
    }

    protected override void SetContents() {
	    // For names A, B and C the label reads "A, B, C".
	    UILabelEx.SetText( lbCube_sp, StringUtil.Join(", ", cube.Ultimate_reward_names));
	    labelGrid.SetModel(this, cube.Normal_reward_names);
	}

	protected override void OnFocusImpl(bool focus, object triggerObj) {

    }

	public static void Open(MsgChaosCube cube, System.Action<ChaosCubeHelp> callback = null)
{
		PopupManager.Open<ChaosCubeHelp>(cube, callback);
    }
}
