/*
 * A full-window tutorial banner. The seed string picks the background texture, and the handler's
 * CLOSE button closes the popup. Open passes its string straight through as that seed.
 */
using valvanor.ngui;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using valvanor.scene;
using com.evlalix.network;


[RequireComponent(typeof(UIWindow))]
public class TutorialRewardPopup : PopupBase
{
    public TexLoader bg;
    public UITexture textureBg;
    public ButtonHandler handler;

    string data;
    protected override void Init(UIWindow window)
    {
        handler.AddCallback(CLOSE, Close);
    }

    #region implemented abstract members of Popup
    protected override void GetContents(object seed, Action callback) {
        data = seed as string;
        callback.Call();
    }

    protected override void SetContents() 
    {
        // The seeds "start" and "start2" choose their own backgrounds; any other value, unknown
        // strings included, shows the completion background.
        if (data.EqualsEx("start"))
        {
            TexLoaderEx.SetWindowBG(bg, "tutorial_start");
        }
        else if (data.EqualsEx("start2"))
        {
            TexLoaderEx.SetWindowBG(bg, "tutorial_start2");
        }
        else
        {
            TexLoaderEx.SetWindowBG(bg, "tutorial_complete");
        }
    }

    protected override void PreOpen() {}

    protected override void PreClose(){}

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {}

    protected override void PostClose() {}

    #endregion

    protected override void OnFocusImpl(bool focus, object triggerObj){}

    public static void Open(string data, Action<TutorialRewardPopup> callback = null)
    {
        PopupManager.Open(data, callback);
    }
}
