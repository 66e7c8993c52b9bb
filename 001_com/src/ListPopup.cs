/*
 * Shows a titled list of ListOrderCellData rows. Open wraps the orders, the selected index and the
 * title into a ListOrderPopupData seed. GetContents stores that seed, and SetContents sets the
 * title and hands items to the grid, whose cells are ListOrderCell. The close and cancel buttons
 * close the popup. A row's own button also closes it after running that row's callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
[RequireComponent(typeof(UIWindow))]
public class ListPopup : PopupBase {
    public UIGridLayout grid;
    public UILabel labelTitle;
    /// <summary>
    /// This is the callback name the cancel button is registered under in Init.
    /// </summary>
    public const string CANCEL_BUTTON = "btnCancel";

    private ListOrderPopupData data;
    protected override void Init(UIWindow window) {
        Window.AddCallback(UIWindow.CLOSE, Close);
        Window.AddCallback(CANCEL_BUTTON, Close);
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }


    protected override void GetContents(object seed, System.Action callback) {
        data = seed as ListOrderPopupData;
        callback();
    }

    protected override void SetContents() {
        labelTitle.SetText(data.title);
        grid.SetModel(this, data.items);
    }

    protected override void PostClose() {
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    public static void Open(IList<ListOrderCellData> orders, int selected, string title, System.Action<ListPopup> callback = null) {
        PopupManager.Open<ListPopup>(new ListOrderPopupData(orders, selected, title), callback);
    }
}

/// <summary>
/// This is the seed object passed from Open to GetContents. Its fields are readonly once
/// constructed.
/// </summary>
public class ListOrderPopupData{
    public readonly IList<ListOrderCellData> items;
    public readonly int selected;
    public readonly string title;

    public ListOrderPopupData(IList<ListOrderCellData> data, int selected, string title) {
        this.items = data;
        this.selected = selected;
        this.title = title;
    }
}
