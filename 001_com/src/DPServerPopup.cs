/*
 * Lists server addresses from LoginServerProcess.GetDPAddressList as grid cells. Pressing a cell
 * calls Select, which points Net at that address, records its address and name through
 * CrittercismBridge, and closes the popup. If the list is null or empty, or fetching it throws,
 * the grid gets an empty array and its empty-state label shows the error text.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;
public class DPServerPopup : PopupBase {
    public UIGridLayout serverGrid;

    protected override void Init(UIWindow window) {
    }

    protected override void PreOpen() {
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void PostClose() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        callback();
    }

    protected override void SetContents() {
        DPAddressList list = null;
        string errorMsg = null;
        try {
            list = LoginServerProcess.GetDPAddressList();
            if (list != null && list.address_infos.IsNotEmpty()) {
                serverGrid.SetModel(this, list.address_infos);
            } else {
                errorMsg = "Address list is empty";
            }
        } catch (System.Exception e) {
            errorMsg = e.Message;
        }
        // errorMsg is set both when the list is empty and when an exception was caught, so one
        // branch handles both failures.
        if (errorMsg != null) {
            serverGrid.SetContents<string>(this, new string[0]);
            serverGrid.emptyObj.GetComponent<UILabel>().text = errorMsg;
        }
    }

    public void Select(DPAddress addr) {
        Net.Instance.SetAddress(addr.address_str);
        CrittercismBridge.SetValue("DP_Address", addr.address_str);
        CrittercismBridge.SetValue("DP_Name", addr.name);

        Close();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    /// <summary>
    /// This empty override makes the back button do nothing in this popup.
    /// </summary>
    protected override void OnBackButton() {
    }

    public static void Open(System.Action<DPServerPopup> callback) {
        PopupManager.Open<DPServerPopup>(null, callback);
    }
}
