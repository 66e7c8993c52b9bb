/*
 * Shows a ranking screen with no content of its own. GetContents only sets the top-menu title and
 * continues at once. Every other lifecycle step is empty, and the top menu shows a back button.
 */
using UnityEngine;

[RequireComponent(typeof(UIWindow))]
public class RankingPopup : PopupBase
{
    protected override void Init(UIWindow window){}
    protected override void PreOpen(){}
    protected override void PreClose(){}
    protected override void PostOpen(){}
    protected override void SetContentsLazy(){}

    protected override void GetContents(object seed, System.Action callback)
    {
        top_info = new TopMenuInfo(Message.Get("6126"), null, null, null);
        callback();
    }

    protected override void SetContents(){}

    protected override void PostClose() {}
    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.BACK_BUTTON;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj){}

    /// <summary>
    /// Opens with a null seed, since GetContents never reads it.
    /// </summary>
    public static void Open(System.Action<RankingPopup> callback = null){
        PopupManager.Open<RankingPopup>(null, callback);
    }
}
