/*
 * Shows the lord's current hero count in red against the lord's hero limit. Three buttons are
 * registered by name in Init, and each one closes the popup; the knight-hall button first opens
 * TrainSelectPopup. A caller that passes a callback to Open can call IsOK to learn whether the
 * confirm button was the one clicked.
 */
using UnityEngine;
using com.evlalix.network;
using System;
using UnityEngine.SocialPlatforms;


public class HeroFullPopup : PopupBase
{
    const string CONFIRM_BUTTON = "confirm_btn";
    const string SELL_BUTTON = "sell_btn";
    const string KNIGHTHALL_BUTTON = "knighthall_btn";
    public UILabel heroCount;

    protected override void Init(UIWindow window) {
        window.AddCallback(CONFIRM_BUTTON, Close);
        window.AddCallback(SELL_BUTTON, OnHeroSell);
        window.AddCallback(KNIGHTHALL_BUTTON, OnKnighthall);
    }

    protected override void GetContents(object seed, System.Action callback) {
        callback.Call();
    }
    protected override void SetContents() {
        var heroes = Net.Instance.GetHeroes();
    
        // Enables NGUI color tags, so "[FF0000]...[-]" renders the count in red instead of showing
        // the tags as text.
        heroCount.supportEncoding = true;
        heroCount.SetText("[FF0000]{0}[-] / {1}", heroes.GetHeroCount(), Net.Instance.GetLord().Heroes_count_max);
    }

    protected override void SetContentsLazy() {
    }
    protected override void PostClose() {
    }

    protected override void PostOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PreOpen() {
    }
    public static void Open(System.Action<HeroFullPopup> callback = null) {
        PopupManager.Open<HeroFullPopup>(null, callback);
    }

    void OnKnighthall()
    {
        TrainSelectPopup.Open();

        Close();
    }

    void OnHeroSell()
    {
        Close();
    }

    public bool IsOK()
    {
        return GetClickedButton() == CONFIRM_BUTTON;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
}
