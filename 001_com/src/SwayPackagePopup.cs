/*
 * Shows a queue of Sway JSON actions one at a time through a single SwayPackageCell. GetContents
 * turns the seed's json_action_list into a queue, and PostOpen shows the first entry. Each
 * DequeueJsonData hands the next entry to the cell, and the popup closes when the queue is empty.
 * The cell calls DequeueJsonData itself after a purchase, a skip or a timer expiry. Closing the
 * window goes through WarningClose, and a ticked banner checkbox stores today's date for the
 * current message before the popup advances.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;
using valvanor.unicore;
using valvanor.ngui;
using config.ex;
using System;
using LitJson;

public class SwayPackagePopup : PopupBase
{
    public const string IN_LOBBY = "lobby";
    public const string IN_GUILDBATTLE = "guild_battlefield";
    public const string IN_COLOSSEUM = "colosseum";
    public const string IN_ADVENTURE = "adventure";
    public const string IN_ALTAR = "altar_of_darkness";
    public const string IN_VILLAINHALL = "villain_hall";
    public const string IN_CLINIC = "clinic";
    public const string IN_LABORATORY = "laboratory";
    public const string IN_HQ = "hq";
    public const string IN_IRONBANK = "ironbank";
    public const string IN_PRISON = "prison";
    public const string IN_TOWER = "tower_of_another_realm";
    public const string IN_SHOP = "shop";
    public const string IN_SHOPCARD = "shop_summonscroll";
    public const string IN_SHOPITEM = "shop_items";
    public const string IN_SHOPFEATHER = "shop_feather";
    public const string IN_SHOPRUNE = "shop_rune";
    public const string IN_SHOPSWAY = "shop_recommendation";
    public const string IN_SHOPPACKAGE = "shop_pack";
    public const string IN_ADV_RES = "adventure_result";
    public const string IN_GUILDBATTLE_RES = "guild_battlefield_result";
    public const string IN_COLO_RES = "colosseum_result";
    public const string IN_TOWER_RES = "tower_of_another_realm_result";
    public const string IN_INVENTORY = "inventory";
    public const string IN_VILLAIN = "villain";
    public const string IN_GUILDDONATION = "guild_donation";
    public const string PACKAGE_URL = "${CDN}/res/download/package/{0}.asset";

    public UILabel title;

    public GameObject check_box_bar;
    public GameObject check_box;

    public UIButton btnCheck;
    
    // O2O에서 Persnal로 패키지가 캐스팅될 경우에 예외처리를 쉽게 하기 위해 Generics에서 확장하지 않았음.
    public UIGridLayout package_grid;
    public SwayPackageCell cellPackage;


    public GameObject gridPackage;
    public TexLoader packageBg;

    // obsoleted
    private Queue<MsgPackPopup> packs;

    // 과거에 쓰인 인앱 구매 방식. IAA 상품은 getPackage에서 Return 하는 ProductCode Object가 의미 없는 값으로 채워져 Log 시 에러 검열이 가능하기에 지우지 않고 껍데기한다.
    private ProductCode product_data;
    private MsgPackPopup popup;
    
    /// <summary>
    /// The entry now shown; DequeueJsonData reads its msg_serial to build the checkbox date key
    /// before replacing it.
    /// </summary>
    private JsonData currentJsonData;

    private SwayPackagePopupData cur_data;

    /// <summary>
    /// Rebuilt from json_action_list in GetContents and in DequeueInputAction; DequeueJsonData
    /// consumes it one entry per call.
    /// </summary>
    private Queue<JsonData> jsonData;

    private Queue<SwayPackagePopupData> input_actions;

    protected override void Init(UIWindow window)
    {
        // The window's close button does not close directly; it skips to the next entry, with a
        // warning for popup-only products.
        window.AddCallback(CLOSE, WarningClose);
        btnCheck.SetCallback(OnCheckBox);
    }
    
    protected override void PreOpen()
    {
        popup = null;
    }

    protected override void PreClose()
    {
    }

    protected override void PostOpen()
    {

        DequeueJsonData();
    }

    protected override void PostClose()
    {
       
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }
    
    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, Action callback)
    {
        // The seed is cast with `as`; the queue is built from a copy of its action list, so
        // dequeuing leaves the seed's list unchanged.
        cur_data = seed as SwayPackagePopupData;
        this.cellPackage.gameObject.SetActive(false);
        gridPackage.SetActiveEx(false);
        packageBg.Clear();
        this.jsonData = new Queue<JsonData>(cur_data.json_action_list);
        callback();
    }

    protected override void SetContents()
    {

    }

    public void DequeueInputAction()
    {
        // Moves to the next popup data set and shows its banner bar as configured. Data sets with
        // empty action lists are skipped recursively, and the popup closes when none remain.
        if (input_actions.NotEmpty())
        {
            this.cur_data = this.input_actions.Dequeue();
            this.jsonData = new Queue<JsonData>(cur_data.json_action_list);
            this.check_box_bar.SetActiveEx(cur_data.banner_on);

            if (jsonData.NotEmpty())
            {
                DequeueJsonData();
            }
            else
            {
                DequeueInputAction();
            }
        }
        else
        {
            Close();
        }
    }

    public void DequeueJsonData()
    {
        // When the banner is on and the box is ticked, today's short date is stored under the key
        // NOTICE_DATE plus the current entry's msg_serial.
        if (this.cur_data.banner_on && this.check_box.activeSelf)
        {
            string time_key = PrefId.NOTICE_DATE + (string)currentJsonData["msg_serial"];
            string time_ctr = DateTime.Now.ToShortDateString();
            GamePrefs.SetString(time_key, time_ctr);
        }
        if (jsonData.NotEmpty())
        {
            currentJsonData = jsonData.Dequeue();
            this.SetGrid_Json(currentJsonData);
        }
        else
        {
            Close();
        }
    }

    public void WarningClose()
    {
        // A popup-only product asks for confirmation; cancelling keeps the current entry on
        // screen.
        if (cellPackage.get_flag_for_only_popup())
        {
            ConfirmPopup.OpenMessage("WARNING", "8037", "OK", (popup) =>
            {
                if (popup.IsOk())
                {
                    DequeueJsonData();
                }
            });

        }else
        {
            DequeueJsonData();
        }
    }

    private void OnCheckBox()
    {
        if (check_box.activeSelf)
        {
            check_box.SetActiveEx(false);
        }
        else
        {
            check_box.SetActiveEx(true);
        }
        // 다음 데이터를 불러옴으로서 여기서 체크박스 조작한게 적용되도록.
        DequeueJsonData();
    }

  	// 메세지로부터 Sway 액션을 불러오는 JSON 파서입니다.

    private void SetGrid_Json(JsonData inData)
    {
        // Any exception here, such as a missing msg_serial, is only logged. The cell is then not
        // updated and the queue does not advance.
        try
        {
            CityScene.msg_serials_list.Add((string)inData["msg_serial"]);
            cellPackage.SetCell(this, new MsgSwayPackPopupItemData(inData, (string)inData["msg_serial"], (string)inData["msg_serial_grp"], cur_data.from));
            // The checkbox is cleared for each new entry, so a tick applies only to the entry it
            // was made on.
            check_box.SetActiveEx(false);
        }
        catch(Exception e)
        {
            UnityEngine.Debug.LogError("in SwayPopup, Error Occured : " + e.Message);
        }
    }
    internal ProductCode GetCode()
    {
        return product_data;
    }

    public static void Open(SwayPackagePopupData data, Action<SwayPackagePopup> callback = null)
    {
        PopupManager.Open<SwayPackagePopup>(data, callback);
    }

    public static void Open(List<SwayPackagePopupData> data, Action<SwayPackagePopup> callback = null)
    {
        PopupManager.Open<SwayPackagePopup>(data, callback);
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.STAY;
    }

    public override PopupLayer GetLayer()
    {
        return PopupLayer.BOTTOM;
    }
}
