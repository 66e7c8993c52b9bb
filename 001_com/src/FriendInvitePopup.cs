/*
 * Lists players to befriend. Opening fills the grid with the server's recommendations, and a name
 * search replaces them with the search results. The search button is enabled only while the input
 * holds text, checked on each input change and once at init.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.scene;
using System.Collections.Generic;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class FriendInvitePopup : PopupBase {
    const string SEARCH_BUTTON="search_btn";
    public UIInput searchInput;
    public UIGridLayout friendGrid;
    
    protected override void Init(UIWindow window) {
        // Search input is capped at 60 characters.
        searchInput.characterLimit = 60;
        window.AddCallback(SEARCH_BUTTON, OnSearch);
        EventDelegate.Add (searchInput.onChange, OnMasterName);
        OnMasterName();
    }
    List<MsgLegionMember> data;
    protected override void PreOpen() {
        searchInput.value = string.Empty;
    }
    protected override void PreClose() { 
    }
    protected override void PostOpen() {
    }
    protected override void SetContentsLazy() {}
    protected override void GetContents(object seed,System.Action callback){
        Net.Instance.RecommendFriend(delegate(List<MsgLegionMember> friends) {
            data = friends;
            callback.Call();
        }, null);
    }
    protected override void SetContents() {
        friendGrid.SetModel(this, data);
    }

    void OnMasterName() {
        // Enables the search button only when the input is non-empty.
        window.GetButton(SEARCH_BUTTON).isEnabled = StringEx.IsNotEmpty(searchInput.value);
    }

    void OnSearch() {
        if(StringEx.IsEmpty(searchInput.value)) { return; }
        // Results replace the recommendations and are redrawn directly through SetContents,
        // outside the open flow.
        Net.Instance.SearchFriend(searchInput.value, delegate(List<MsgLegionMember> res) {
            data = res;
            SetContents();
        }, null);
    }
    protected override void PostClose() {
    }
    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open() {
        PopupManager.Open<FriendInvitePopup>();
    }
    
}
