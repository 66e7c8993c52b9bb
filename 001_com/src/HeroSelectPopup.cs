/*
 * Shows a popup listing the player's heroes in one of two grid layouts, a bottom strip or a
 * four-column wide view, with a detail panel for the picked hero and a flow for selling it. The
 * static Open overloads build a HeroSelectPopupData and pass it to PopupManager, which then drives
 * GetContents, SetContents and SetContentsLazy. A grid model is built only in SetContentsLazy or
 * on a layout switch, and only when the active view has none yet. The static select_4_mode flag
 * picks the layout and carries over between openings until InitPos clears it. The selection
 * handler, the layout switches and the sell chain share selectView, prices and selected_hero_id.
 * The sell chain runs through a series of confirm popups before the server sell request and a
 * rebuild of both grids.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using com.evlalix.network;
using valvanor.ngui;


/// <summary>
/// 영웅 화면
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class HeroSelectPopup : PopupBase {
    /// <summary>
    /// Button names registered with the window in Init. IsOk compares the last clicked button with
    /// CONFIRM_BUTTON, and that button also closes the popup.
    /// </summary>
    public const string CONFIRM_BUTTON = "confirm_btn";
    public const string CHANGE_BUTTON = "change_btn";
    
    public UILabel title;
    public GameObject windowObj;
    public HeroMainInfoView detailView;
    /// <summary>
    /// This view and selectViewWidth4 show the same hero list. SetContents and the layout switches
    /// keep one of them active and point selectView at it.
    /// </summary>
    public HeroSelectView selectViewBottom;
    public HeroSelectView selectViewWidth4;
    public GameObject objWarning;
    public UILabel labelWarning;
    public UIScrollView scroll;
    /// <summary>
    /// Shows the current layout and is set from select_4_mode on every layout change.
    /// </summary>
    public valvanor.scene.ObjSwitch btnSwith;
    public GameObject objBtn;
    public UILabel labelSell;
    public UIButton btnSell;
    public GameObject objSellView;

    /// <summary>
    /// Static, so the chosen layout carries over to the next opening of the popup. InitPos resets
    /// it to the bottom strip.
    /// </summary>
    public static bool select_4_mode = false;    // 넓게 보기

    /// <summary>
    /// The active view. The grid builders, SetHeroSortSel and SetBtn act only through this
    /// reference, so it must point at a view before that view is rebuilt.
    /// </summary>
    HeroSelectView selectView;
    HeroSelectPopupData data;
    /// <summary>
    /// Id of the hero last switched on in OnHeroSelected. It is cleared on every open.
    /// </summary>
    string selected_hero_id;
    /// <summary>
    /// Sell prices per hero id, loaded from the server on demand. While it is null, OnHeroSelected
    /// leaves the price label unchanged.
    /// </summary>
    List<MsgPrice> prices;
    /// <summary>
    /// How many heroes can be selected at once: the smaller of data.maxSelectionCount and the real
    /// hero count, with padding cells excluded. For example, a maximum of 1 with 12 heroes gives 1,
    /// and a maximum of 5 with 3 heroes gives 3.
    /// </summary>
    int selectMax;
    
    /// <summary>
    /// Registers callbacks once. Close and confirm both close the popup. A hero.changed event
    /// refreshes the grid cells in place through OnHeroChanged.
    /// </summary>
    protected override void Init(UIWindow window) {
        window.AddCallback(CLOSE, Close);
        window.AddCallback(CONFIRM_BUTTON, Close);
        window.AddCallback(CHANGE_BUTTON, OnChange);
        UIButtonEx.SetCallback(btnSell, OnSell); 
        RegisterEvent("hero.changed", OnHeroChanged);
    }
    
    /// <summary>
    /// Resets per-opening state before contents load. objBtn stays hidden until OnListChange shows
    /// it, and the detail view is handed the two layout callbacks.
    /// </summary>
    protected override void PreOpen() {
        selected_hero_id = null;
        GameObjectEx.SetActiveEx(objWarning, false);
        GameObjectEx.SetActiveEx(objBtn, false);
        detailView.Init(OnListChange, OnSquareChange);
    }
    
    protected override void PreClose() {
    }
    
    protected override void PostOpen() {
        if(scroll != null) {
            scroll.ResetPositionY();
        }
    }
    
    /// <summary>
    /// Sell prices are fetched before the callback only when opening straight into the wide INFO
    /// view; otherwise prices stays as it was until OnChange or OnSell loads it.
    /// </summary>
    protected override void GetContents(object seed, Action callback) {
        top_info = new TopMenuInfo(Message.Get("3291"));        
        data = seed as HeroSelectPopupData;
        selectViewBottom.heroes = data.heroes;
        selectViewWidth4.heroes = data.heroes;
        // The sell panel appears only for INFO popups.
        GameObjectEx.SetActiveEx(objSellView, data.type == HERO_SELECT_TYPE.INFO);
        btnSwith.Set(select_4_mode);
        
        if(select_4_mode && data.type == HERO_SELECT_TYPE.INFO) {
            Net.Instance.GetHeroSellInfo(delegate(MsgHeroSellinfoResponse res) {
                prices = res.Prices;          
                callback.Call();
            }, null);
        } else {
            callback.Call();
        }
    }
    
    /// <summary>
    /// Activates one view, hides the other and points selectView at the active one, so
    /// SetContentsLazy builds the right grid.
    /// </summary>
    protected override  void SetContents() {
        if(select_4_mode) {
            selectViewWidth4.gameObject.SetActive(true);
            selectViewBottom.gameObject.SetActive(false);
            selectView = selectViewWidth4;
        } else {
            selectViewBottom.gameObject.SetActive(true);
            selectViewWidth4.gameObject.SetActive(false);
            selectView = selectViewBottom;
        }
        StartCoroutine(CityScene.CheckIAM(0, 3600, "villain", this));
    }
    
    protected override void SetContentsLazy() {
        SetHeroGrid();
    }
    
    /// <summary>
    /// Builds a model only for a view that has none. Switching back to a layout built earlier in
    /// the same opening keeps its cells and only re-sorts and re-selects. PostClose clears both
    /// models, so the next opening starts fresh.
    /// </summary>
    void SetHeroGrid() {
        if(selectView.heroGrid.GetModel() == null) {
            if(select_4_mode) {
                SetHeroGridWidth4();
            } else {
                SetHeroGridBottom();      
            }
        }
        SetHeroSortSel();
    }

    /// <summary>
    /// Wraps each hero in a cell, then pads with empty cells. Party members pad to 4, guild members
    /// get no padding, and other types pad to the lord's Heroes_count_max. For example, 7 heroes
    /// with a maximum of 20 gives 13 empty cells. count is taken before padding, so selectMax and
    /// the title count real heroes only.
    /// </summary>
    void SetHeroGridBottom() {
        MsgLord res = Net.Instance.GetLord();
        List<HeroSelectCellData> list = selectView.heroes.ConvertAll(h => new HeroSelectCellData(h, data.cellFilter, data.type != HERO_SELECT_TYPE.GUILDMEMBER));
        // Hidden during the rebuild. SetBtn shows it again.
        detailView.gameObject.SetActive(false);
        int count = list.Count;
        
        if(data.type == HERO_SELECT_TYPE.GUILDMEMBER) {
            // do nothing
        } else if(data.type == HERO_SELECT_TYPE.PARTYMEMBER) {
            for (int i = count; i < 4; i++) {
                list.Add(new HeroSelectCellData(null, null, null));
            }
        } else {
            for (int i = count; i < res.Heroes_count_max; i++) {
                list.Add(new HeroSelectCellData(null, null, null));
            }
        }

        UIGridModel model = new UIGridModel(selectView, list, false);
        selectView.heroGrid.SetModel(model);
        selectMax = (data.maxSelectionCount < count) ? data.maxSelectionCount : count;
        selectView.selectCallback = OnHeroSelected;

        SetTitle(count, res.Heroes_count_max);
    }
    
    /// <summary>
    /// Same steps as SetHeroGridBottom. Only the grid model is built with the extra arguments true
    /// and 4.
    /// </summary>
    void SetHeroGridWidth4() {
        MsgLord res = Net.Instance.GetLord();
        List<HeroSelectCellData> list = selectView.heroes.ConvertAll(h => new HeroSelectCellData(h, data.cellFilter, data.type != HERO_SELECT_TYPE.GUILDMEMBER));
        detailView.gameObject.SetActive(false);
        int count = list.Count;
        
        if(data.type == HERO_SELECT_TYPE.GUILDMEMBER) {
            // do nothing
        } else if(data.type == HERO_SELECT_TYPE.PARTYMEMBER) {
            for (int i = count; i < 4; i++) {
                list.Add(new HeroSelectCellData(null, null, null));
            }
        } else {
            for (int i = count; i < res.Heroes_count_max; i++) {
                list.Add(new HeroSelectCellData(null, null, null));
            }
        }

        UIGridModel model = new UIGridModel(selectView, list, true, 4);
        selectView.heroGrid.SetModel(model);
        selectMax = (data.maxSelectionCount < count) ? data.maxSelectionCount : count;
        selectView.selectCallback = OnHeroSelected;

        SetTitle(count, res.Heroes_count_max);
    }

    /// <summary>
    /// Re-applies the sorter, then restores a selection. If the detail panel holds a hero and the
    /// view already has a selection, that hero is selected again and the panel refreshed. Otherwise
    /// the first selectable hero is picked. Both paths reach OnHeroSelected through the view's
    /// select callback.
    /// </summary>
    void SetHeroSortSel() {
        selectView.SetSorter(data.sortItems);

        if(detailView.GetHero() != null && selectView.heroGrid != null) {
            if(selectView.GetSelectedHero(0) != null) {
                selectView.SelectHero(detailView.GetHero().Id);
                detailView.SetInfo(detailView.GetHero(), data.readOnly, data.readOnly, true);
            } else {
                selectView.SelectFirstHeroes(1);
            }
        } else {
            selectView.SelectFirstHeroes(1);
        }
        SetBtn();
    }

    /// <summary>
    /// The confirm button shows only when a hero is selected and maxSelectionCount is above 0. A
    /// maximum of 0 therefore leaves the popup without a confirm button.
    /// </summary>
    void SetBtn() {
        int sel_count = selectView.GetSelectedHeroes().Count;
        GetButton(CONFIRM_BUTTON).gameObject.SetActive(sel_count > 0 && data.maxSelectionCount > 0);
        detailView.gameObject.SetActive(true);
    }
    
    /// <summary>
    /// Party member titles get no count part, so only data.title is shown for them.
    /// </summary>
    void SetTitle(int heroes_cnt, int heroes_max) {
        if(data.type == HERO_SELECT_TYPE.GUILDMEMBER) {
            title.SetText("({0})", heroes_cnt);
        } else if(data.type == HERO_SELECT_TYPE.PARTYMEMBER) {
            title.SetText("{0}", data.title);
            return;
        } else {
            title.SetText("{0} / {1}", heroes_cnt, heroes_max);
        }
        // Prefixes data.title to the count text written above. For example, 7 of 20 heroes gives
        // "<title> 7 / 20", and 5 guild members gives "<title> (5)".
        title.SetText("{0} {1}", data.title, title.text);
    }
    
    // 팝업이 닫힐 때
    protected override void PostClose() { 
        foreach (var hero in data.heroes) {
            if(hero.Is_new) {
                hero.Is_new = false;
            }
        }
        selectViewBottom.heroGrid.SetModel(null);
        selectViewWidth4.heroGrid.SetModel(null);
        detailView.End();
    }
    
    /// <summary>
    /// Opens with prebuilt data, for callers that fill fields such as title or readOnly themselves.
    /// </summary>
    public static void Open(HeroSelectPopupData data, Action<HeroSelectPopup> callback = null) {
        PopupManager.Open<HeroSelectPopup>(data, callback);
    }

    /// <summary>
    /// 전체 영웅 정보를 서버에 요청한다.
    /// </summary>
    public static void Open(HERO_SELECT_TYPE type, HeroCellFilter selectableFilter, int maxSelectionCount, DropDownCellData[] sortItems, Action<HeroSelectPopup> callback = null) {
        var heroes = Net.Instance.GetHeroes();
        var has_new = false;
        foreach(var hero in heroes.GetHeroes()) {
            if(hero.Is_new) {
                has_new = true;
                break;
            }
        }
        var heroes_invalid = Net.Instance.IsHeroesInvalid();
        
        // Reloads the hero index before opening when a hero is new or IsHeroesInvalid returns true.
        // The popup is added to the reserved list first so it keeps its place in the popup order
        // while the request runs.
        if(has_new || heroes_invalid) {
            SingletonBehaviour<PopupManager>.Inst.reservedList.Add(typeof(HeroSelectPopup).FullName); //예약순서 처리
            // The response callback re-reads the hero list from Net, so the popup opens with the
            // reloaded heroes.
            Net.Instance.GetHeroIndex(false, delegate(MsgHeroIndexResponse popup) {
                heroes = Net.Instance.GetHeroes();
                HeroSelectPopup.Open(type, heroes.GetHeroes(), selectableFilter, maxSelectionCount, sortItems, callback);
            }, null);
        } else {
            HeroSelectPopup.Open(type, heroes.GetHeroes(), selectableFilter, maxSelectionCount, sortItems, callback);
        }
    }
    
    /// <summary>
    /// The HeroSelectPopupData constructor picks the title from the type.
    /// </summary>
    public static void Open(HERO_SELECT_TYPE type, IEnumerable<MsgHero> heroes, HeroCellFilter selectableFilter, int maxSelectionCount, DropDownCellData[] sortItems, Action<HeroSelectPopup> callback = null) {
        PopupManager.Open<HeroSelectPopup>(new HeroSelectPopupData(type, heroes, selectableFilter, maxSelectionCount, sortItems), callback);
    }

    /// <summary>
    /// Swaps each grid cell's hero for the current object with the same id from Net. A cell whose
    /// hero is no longer found keeps its old object. The model, cell order and selection stay as
    /// they were, and only the drawing is refreshed.
    /// </summary>
    public void OnHeroChanged() {
        var heroes = Net.Instance.GetHeroes();
        var hero = heroes.GetHero(selected_hero_id);
        selectView.heroGrid.GetModel().ForEach((i, j, c) =>
                                               {
                                                   var cell = c as HeroSelectCellData;
                                                   if(cell.hero != null) {
                                                       hero = heroes.GetHero(cell.hero.Id);
                                                       if(hero != null) {
                                                           cell.hero = hero;
                                                       }
                                                   }
                                                   return true;
                                               });
        
        selectView.heroGrid.RefreshContents();
        var selCell = selectView.GetSelectedHeroes();
        if(selCell.IsNotEmpty()) {
        }   
    }

    /// <summary>
    /// Reached through the view's select callback. IsSelected tells whether the cell is already on.
    /// Clicking the only selected cell keeps it on, so one hero stays chosen. With several
    /// selected, the clicked cell is turned off and the panel shows the last entry of the list
    /// taken before that toggle.
    /// </summary>
    public void OnHeroSelected(HeroSelectCell cell) {
        var selected = selectView.GetSelectedHeroes();
        int cnt = selected.Count;
        if(cell.IsSelected()) {
            if(selected.Count > 1) {
                cell.toggle.value = false;
                detailView.SetInfo(selected[selected.Count - 1].Hero, false, false, true);
            } else {
                detailView.SetInfo(cell.Hero, false, false, false);
            }
        } else {
            // 선착순 정렬인 경우 제일 나중에 선택한 놈이 빠진다.
            if(cnt >= selectMax && cnt!=0) {
                selected[cnt-1].toggle.value = false;
            }

            // cell이 켜지는 이벤트가 불리운다.
            cell.SetSelected(true);
            detailView.gameObject.SetActive(true);
            detailView.SetInfo(cell.Hero, data.readOnly, data.readOnly, true);
            selected_hero_id = cell.Hero.Id;
        }

        cnt = selectView.GetSelectedHeroes().Count;
        
        // The price label is updated only after prices have loaded.
        if(prices != null) {
            var price = prices.FindEx(p => p.Hero_id == cell.Hero.Id);
            labelSell.SetNumber(price.Price);
        }
        
        // This gate uses selectMax, while SetBtn uses data.maxSelectionCount.
        GetButton(CONFIRM_BUTTON).gameObject.SetActive(cnt > 0 && selectMax > 0);

        // For captain changes, confirm is disabled and a warning shown when the lord's level is
        // below the Need_villains_lv of the entry for the hero's Villain_grade.
        if(data.type == HERO_SELECT_TYPE.CAPTAIN_CHANGE && cnt > 0) {
            MsgHeroVillain sp_frame = VillainUpgradePopup.GetVillainInfo(cell.Hero.Villain_grade);
            if(sp_frame.Need_villains_lv <= Net.Instance.GetLord().Level) {
                UIButtonEx.SetButtonActive(GetButton(CONFIRM_BUTTON), true);
                GameObjectEx.SetActiveEx(objWarning, false);
            } else {
                UIButtonEx.SetButtonActive(GetButton(CONFIRM_BUTTON), false);
                GameObjectEx.SetActiveEx(objWarning, true);
                labelWarning.SetText(Message.Get("5714", sp_frame.Title, sp_frame.Need_villains_lv));
            }
        }
    }

    /// <summary>
    /// True only when the last clicked button is the confirm button.
    /// </summary>
    internal bool IsOk() {
        return GetClickedButton() == CONFIRM_BUTTON;
    }

    /// <summary>
    /// Toggles the layout. Going wide from an INFO popup first fetches sell prices, so the price
    /// label has data, and the switch then happens in the response callback.
    /// </summary>
    void OnChange()
    {
        if(select_4_mode) {
            select_4_mode = false;
            selectView = selectViewBottom;
            selectViewBottom.gameObject.SetActive(true);
            selectViewWidth4.gameObject.SetActive(false);
            detailView.View2On(false);
            btnSwith.Set(select_4_mode);
            SetHeroGrid();
            detailView.gameObject.SetActive(true);
        } else if(data.type == HERO_SELECT_TYPE.INFO) {
            Net.Instance.GetHeroSellInfo(delegate(MsgHeroSellinfoResponse res) {
                this.prices = res.Prices;
                ChangeView4();
            }, null);
        } else {
            ChangeView4();
        }
    }

    /// <summary>
    /// selectView must point at the wide view before SetHeroGrid, which reads that view's model and
    /// selection.
    /// </summary>
    void ChangeView4() {
        select_4_mode = true;
        selectView = selectViewWidth4;
        selectViewBottom.gameObject.SetActive(false);
        selectViewWidth4.gameObject.SetActive(true);
        detailView.View2On(true);
        btnSwith.Set(select_4_mode);
        SetHeroGrid();
        detailView.gameObject.SetActive(true);
    }

    /// <summary>
    /// Called by the detail view. It leaves wide mode if active with the same steps as OnChange,
    /// then disables the layout button and shows objBtn. OnSquareChange reverses those last two
    /// steps.
    /// </summary>
    void OnListChange() {
        if(select_4_mode) {
            select_4_mode = false;
            selectView = selectViewBottom;
            selectViewBottom.gameObject.SetActive(true);
            selectViewWidth4.gameObject.SetActive(false);
            detailView.View2On(false);
            btnSwith.Set(select_4_mode);
            SetHeroGrid();
            detailView.gameObject.SetActive(true);
        }
        
        UIButtonEx.SetButtonActive(window.GetButton(CHANGE_BUTTON), false);
        GameObjectEx.SetActiveEx(objBtn, true);
    }

    void OnSquareChange() {
        UIButtonEx.SetButtonActive(window.GetButton(CHANGE_BUTTON), true);
        GameObjectEx.SetActiveEx(objBtn, false);
    }
    
    /// <summary>
    /// Guild member lists get a back button in the top menu. All other types, and a popup with no
    /// data yet, use TAB_POPUP_RES.
    /// </summary>
    public override TopMenu.UI_MODE GetUiMode() {
        if(data != null && data.type == HERO_SELECT_TYPE.GUILDMEMBER) {
            return TopMenu.UI_MODE.BACK_BUTTON;
        }
        return TopMenu.UI_MODE.TAB_POPUP_RES;
    }
    
    public static void InitPos() {
        select_4_mode = false;
    }

    /// <summary>
    /// Loads prices on first use and calls itself again from the response, so the rest runs only
    /// with prices set. With no selection, the first selectable hero is picked. After the sale is
    /// confirmed, further confirms follow in order: event hero, grade 3 or higher, then
    /// Villain_fame above 0. Each is skipped when its condition is false, and declining any of them
    /// stops the sale.
    /// </summary>
    void OnSell() {
        if(prices == null) {
            Net.Instance.GetHeroSellInfo(delegate(MsgHeroSellinfoResponse res) {
                prices = res.Prices;
                OnSell();
            }, null);
            return;
        }
        var hero = selectView.GetSelectedHero(0);
        if(hero == null) {
            selectView.SelectFirstHeroes(1);
            hero = selectView.GetSelectedHero(0);
        }
        var price = prices.FindEx(p => p.Hero_id == hero.Id);
        string msg = Message.Get("2844", price.Price);   // 판다
        ConfirmPopup.OpenMessage("2843", msg, "OK", delegate(ConfirmPopup popup) {
            if(popup.IsOk()) {
                bool checkSp = false;
                bool eventHero = false;
                int checkFame = 0;
                var grade = HeroGrade.ParseEx(hero.Grade).grade;
                if(grade >= 3) {
                    checkSp = true;
                }
                if(hero.Type_growing == "EVENT") {
                    eventHero = true;
                }
                if(hero.Villain_fame > 0) {
                    checkFame = hero.Villain_fame;
                }
                
                string eventMessage = String.Format("{0}", Message.Get("3388"));
                CheckHeroEvent(eventHero, eventMessage, () => {
                    if(checkSp) {
                        msg = String.Format("{0}", Message.Get("1853"));
                        ConfirmPopup.OpenMessage("2843", msg, "OK", ok => {
                            if(ok.IsOk()) {
                                CheckHeroFrame(checkFame, () => {
                                    SellHero(hero);
                                });
                            }
                        });
                    } else {
                        CheckHeroFrame(checkFame, () => {
                            SellHero(hero);
                        });
                    }
                });
            }                           
        });
    }
    
    /// <summary>
    /// Runs callback at once for ordinary heroes. For an event hero it runs only after the player
    /// accepts msg.
    /// </summary>
    public static void CheckHeroEvent(bool eventHero, string msg, Action callback) {
        if(eventHero) {
            ConfirmPopup.OpenMessage("SYSTEM", msg, "OK", popup => {
                if(popup.IsOk()) {
                    callback.Call();
                }
            });
        } else {
            callback.Call();
        }    
    }

    /// <summary>
    /// Applies only when fame is above 0. While GetHeadHeroChanged returns 0, the sale is blocked
    /// with a notice and callback never runs. Otherwise the player must accept a message showing
    /// the fame value.
    /// </summary>
    public void CheckHeroFrame(int checkFame, Action callback) {
        if(checkFame > 0) {
            // 유저 설정이 안되어있을 경우
            if(com.evlalix.network.Net.Instance.GetHeadHeroChanged() == 0) {
                NoticePopup.Open(new NoticePopupData(1.0f, true, Message.Get("6207")));
                return;
            }
            
            string msg = string.Format(Message.Get("5710", checkFame));
            ConfirmPopup.OpenMessage("2843", msg, "OK", popup => {
                if(popup.IsOk()) {
                    callback.Call();
                }
            });
        } else {
            callback.Call();
        }
    }
    
    void SellHero(MsgHero hero) {
        List<MsgHero> sellList = new List<MsgHero>();
        sellList.Add(hero);
        // After a sale both grids are rebuilt from the fresh hero list. selectView then returns
        // to the layout that is showing.
        Net.Instance.SellHeroes(sellList, delegate(MsgHeroSellResponse sellRes) {
            NoticePopup.Open(new NoticePopupData(1, false, string.Format(Message.Get("2828", sellRes.Add_food))));
            data.heroes = Net.Instance.GetHeroes().GetHeroes();
            selectViewBottom.heroes = data.heroes;
            selectViewWidth4.heroes = data.heroes;
            // SetHeroGridBottom and SetHeroGridWidth4 work through selectView, so it points at
            // each view in turn before that view's rebuild.
            selectView = selectViewBottom;
            SetHeroGridBottom();
            
            selectView = selectViewWidth4;
            SetHeroGridWidth4();
            selectView = select_4_mode ? selectViewWidth4 : selectViewBottom;
            
            // The rebuilt grids have no selection, so the first selectable hero is picked and the
            // confirm button updated.
            selectView.SetSorter(data.sortItems);
            selectView.SelectFirstHeroes(1);
            SetBtn();
        }, null);
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }
}

	
/// <summary>
/// Carries the caller's settings into the popup. The typed constructor picks title by type, with
/// INFO getting its own text and other types sharing one. It leaves readOnly false, so read-only
/// use needs the field set by hand.
/// </summary>
public class HeroSelectPopupData {
    public HERO_SELECT_TYPE type;
    public string title;
    public IEnumerable<MsgHero> heroes;
    public HeroCellFilter cellFilter;
    public int maxSelectionCount;
    public DropDownCellData[] sortItems;
    public bool readOnly;
    
    public HeroSelectPopupData(){
    }
    
    public HeroSelectPopupData(HERO_SELECT_TYPE type, IEnumerable<MsgHero> heroes, HeroCellFilter cellFilter, int maxSelectionCount, DropDownCellData[] sortItems 
                                ) {
        this.title = Message.Get(type == HERO_SELECT_TYPE.INFO ? "HERO_INFO_TEXT" : "HERO_SEL_TEXT");
        this.type = type;
        this.heroes = heroes;
        this.cellFilter = cellFilter;
        this.maxSelectionCount = maxSelectionCount;
        this.sortItems = sortItems;
    }
}
