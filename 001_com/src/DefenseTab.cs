/*
 * Edits a defense lineup of up to five heroes placed in numbered slots, with one commander chosen
 * from among them, and also shows the defense that is currently in effect. GetContents asks the
 * server for the saved and current defense and turns their hero ids into hero objects. SetContents
 * then builds either the editing view or the read-only "now" view, depending on setDefend. Clicks
 * in selectView and defenseView reload defenseHeroes from defenseView and redraw the info labels
 * through SetInfoView. commandSelectMode turns the deploy view into a commander picker until
 * OnBack runs. OnOk and OnSet send hero ids, slot indices and commander ids to the server and then
 * refresh.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class DefenseTab : UITab, HeroSelectCallback {
    public event Action<MsgHero> heroSelectCallback;
    /// <summary>
    /// Button names used as keys in Init to bind each button to its handler.
    /// </summary>
    public const string OK_BUTTON = "ok_btn";

    public const string ATK_BUTTON = "atk_btn";
    public const string HP_BUTTON = "hp_btn";

    public const string COMMAND_BUTTON = "btn_command";

    public const string BACK_BUTTON = "btn_back";

    public const string COMMAND_SET_BUTTON = "btn_set";

    public const string MOVE_SET = "bg_btn_set";
    public const string MOVE_NOW = "bg_btn_now";
    public HeroDeployView defenseView;
    public DeploySelectView selectView;
    public TacticsInfo tacticsInfo;
    public UILabel commanderTitle;
    public UILabel selHeroData;
    public SpineView spine;
    public Information info;
    public UIGridLayout grid_command;

    public HeroThumbnail commaner_herothumb;

    public UILabel labelCommandName;
    public UILabel labelEnableEffect;
    public UILabel labelEnableEffect2;
    public UILabel labelEnableInfo;
    public UILabel labelBtnText;
    public UILabel labelHeroNumber;

    public GameObject commandMark;
    public UIButton btn_atk;
    public UIButton btn_hp;
    public UILabel[] labelTalk;

    /// <summary>
    /// Working lineup, reloaded from defenseView.GetHeroes() after each edit; SetContents pairs it
    /// by index with resData.Slot_ids.
    /// </summary>
    List<MsgHero> defenseHeroes;
    /// <summary>
    /// Saved lineup as loaded from the server, kept in a separate list so OnMoveNow can rebuild
    /// defenseHeroes from it after unsaved edits.
    /// </summary>
    List<MsgHero> defenseHeroes_BackUp;
    public UIGridLayout grid_now;
    /// <summary>
    /// Hero list and slot list of the defense currently in effect; they are paired by index.
    /// </summary>
    List<MsgHero> defenseHeroes_now;
    List<int> slot_ids_now;
    public ObjSwitch mode_switch;
    /// <summary>
    /// True while the player is picking a commander; PreOpen clears it and PostClose leaves the
    /// mode through OnBack.
    /// </summary>
    bool commandSelectMode;
    /// <summary>
    /// Chooses the editing view (true) or the current-defense view (false); OnMoveSet and OnMoveNow
    /// switch it.
    /// </summary>
    bool setDefend = true;

    /// <summary>
    /// Chooses whether SetInfoView formats attack or max HP; the sort buttons update it.
    /// </summary>
    HeroSortType sortType = HeroSortType.Atk;
    protected override void Init() {
        buttons.AddCallback(OK_BUTTON, OnOk);
        buttons.AddCallback(ATK_BUTTON, OnAtkSort);
        buttons.AddCallback(HP_BUTTON, OnHpSort);
        buttons.AddCallback(COMMAND_BUTTON, OnCommand);
        buttons.AddCallback(BACK_BUTTON, OnBack);
        buttons.AddCallback(COMMAND_SET_BUTTON, OnSet);
        buttons.AddCallback(MOVE_SET, OnMoveSet);
        buttons.AddCallback(MOVE_NOW, OnMoveNow);

        tacticsInfo.Init("DEFEND");
        info.Init(Message.Get("1000"));
        selHeroData.SetText(string.Empty);

        // Any "defense.changed" event reloads the tab through Refresh.
        RegisterEvent("defense.changed", Refresh);
    }
    
    /// <summary>
    /// Last defend-info response; its Commander_ids list is changed locally before it is sent back
    /// in OnOk and OnSet.
    /// </summary>
    MsgHeroDefendinfoResponse resData;

    protected override void PreOpen() {
        commandSelectMode = false;
    }

    protected override void PostClose() {
        // If the tab closes during commander picking, OnBack puts the deploy view back in normal
        // mode before the flag is cleared.
        if (commandSelectMode) {
            OnBack();
        }
        commandSelectMode = false;
    }

    protected override void GetContents(object seed, Action callback) {
        // The callback runs only after the response arrives, so SetContents always sees filled
        // lists.
        Net.Instance.GetDefendInfo(p => {
            resData = p;

            defenseHeroes = new List<MsgHero>();
            defenseHeroes_BackUp = new List<MsgHero>();

            foreach (string id in resData.Hero_ids) {
                var hero = Net.Instance.GetHeroes().GetHero(id);
                defenseHeroes.Add(hero);
                defenseHeroes_BackUp.Add(hero);
            }

            defenseHeroes_now = new List<MsgHero>();
            foreach (string id in p.Current_hero_ids) {
                var hero = Net.Instance.GetHeroes().GetHero(id);
                defenseHeroes_now.Add(hero);
            }
            // Keeps the response's own slot list, not a copy.
            slot_ids_now = p.Current_slot_ids;
            callback();
        });
    }

    protected override void SetContents() {
        commaner_herothumb.Clear();

        mode_switch.Set(setDefend);
        HeroMap heromap = Net.Instance.GetHeroes();
        IEnumerable<MsgHero> heroes_all = heromap.GetHeroes();
        if (setDefend) {
            selectView.SetHeroListCustom(heroes_all, null, OnSelectedHero);
            selectView.SetResetBtnCallBack(OnReset);
            selectView.SetAutoBtnCallBack(OnAutoDeploy);
            // Finds the first saved hero whose slot id is 0 and shows it in the info view. For
            // example, Slot_ids [2,0,4] stops at index 1. If no slot is 0, the loop runs to the
            // end, i_select equals Count, and the info view is cleared.
            int i_select = 0;
            foreach (MsgHero o in defenseHeroes) {
                int slot_id = resData.Slot_ids.Get(i_select);
                if (slot_id == 0) {
                    SetInfoView(o);
                    break;
                }
                i_select++;
            }
            if (i_select == defenseHeroes.Count) {
                SetInfoView(null);
            }


            // 5 is the slot count; the deploy view stays in normal mode unless commander picking
            // is active.
            defenseView.InitCustom(defenseHeroes, resData.Slot_ids, null, 5, OnSelected, OnAtkSort);
            defenseView.ChangeMode(!commandSelectMode);
        }
        else {
            defenseView.InitCustom(defenseHeroes_now, slot_ids_now, null, 5, null, null);
            defenseView.ChangeMode(false);


            // The now view lists only locked heroes in grid_now.
            List<HeroThumbnailCellData> llddlist = new List<HeroThumbnailCellData>();
            foreach (MsgHero hero in heroes_all) {
                if (hero.Is_locked) {
                    llddlist.Add(new HeroThumbnailCellData(hero, null));
                }
            }
            grid_now.SetModel(this, llddlist);
            
            spine.SetBuilding(BuildingId.TRAP, null);
            int i_idx = 0;
            // Hides all five talk labels first, so only heroes flagged below show a message.
            for (i_idx = 0; i_idx < 5; i_idx++) {
                labelTalk[i_idx].gameObject.SetActive(false);
            }
            {
                i_idx = 0;
                // For each saved hero that CheckDefend reports as displaced, shows its task
                // message on the talk label at its slot index, so saved slot ids must lie in 0–4.
                foreach (MsgHero o in defenseHeroes) {
                    int slot_id = resData.Slot_ids.Get(i_idx);
                    if (o != null) {
                        if (!CheckDefend(o, slot_id)) {
                            labelTalk[slot_id].gameObject.SetActive(true);
                            labelTalk[slot_id].SetText("{0} : {1}", o.Name, MsgHeroEx.GetHeroTaskMessage(o));
                        }
                    }
                    i_idx++;
                }
            }
        }

        // Dragging heroes between slots also re-evaluates whether OK is usable.
        defenseView.SetDragCallback(OnBtnRefresh);
        OnBtnRefresh();
    }

    protected void SetInfoView(MsgHero o) {
        MsgSetting setting = Net.Instance.GetSetting();
        // The title message depends only on whether a commander is set.
        commanderTitle.SetMessage(resData.Commander_ids.IsEmpty() ? "2817" : "1979");


        // With an empty lineup no commander can be chosen, so the command button and the mark are
        // off.
        if (defenseHeroes.IsEmpty()) {
            buttons.GetButton(COMMAND_BUTTON).isEnabled = false;
            commandMark.SetActive(false);
        }
        else {
            buttons.GetButton(COMMAND_BUTTON).isEnabled = true;
            labelEnableEffect.SetText("{0}", Message.Get("2765", resData.Defend_bonus));
            labelEnableEffect2.SetText("{0}", Message.Get("2765", resData.Defend_bonus));
            // 사령관
            if (resData.Commander_ids.IsEmpty()) {
                commandMark.SetActive(false);
                labelEnableInfo.SetText(Message.Get("2662", setting.Defend_hero_need_lv));
            }
            else {
                var hero_commander = Net.Instance.GetHeroes().GetHero(resData.Commander_ids.Get(0));
                labelCommandName.SetText("[ffff00]{0}[-] [ffffff]{1}[-]", hero_commander.Nick, hero_commander.Name);
                commaner_herothumb.SetHero(hero_commander);
                // The mark sits 10 units right of and 170 units above the commander's slot. If the
                // commander has no slot in the view, the mark keeps its previous state.
                var slot = defenseView.GetSlotHero(hero_commander.Id);
                if (slot != null) {
                    commandMark.SetActive(true);
                    commandMark.transform.SetLocalPositionX(slot.transform.localPosition.x + 10f);
                    commandMark.transform.SetLocalPositionY(slot.transform.localPosition.y + 170f);
                }
            }
        }

        // Shows how many heroes are placed, out of five.
        labelHeroNumber.SetText("{0}  {1}/5", Message.Get("HERO_SEL"), defenseHeroes.Count);

        // While picking a commander the command button stays disabled, even though the branch
        // above may have enabled it.
        if (commandSelectMode) {
            buttons.GetButton(COMMAND_BUTTON).isEnabled = false;
        }

        string statStr = string.Empty;
        string nickStr = string.Empty;
        if (o != null) {
            nickStr = string.Format("{0} {1}", o.Nick, o.Name);
            // Attack is coloured with the first code when below Atk_max and with the second code
            // when at or above it.
            if (sortType == HeroSortType.Atk) statStr = string.Format("{0} [{1}]{2:N0}[-]", Message.Get("ATK"), o.Atk < o.Atk_max ? "FF0000" : "94D058", o.Atk);
            else statStr = string.Format("{0} [{1}]{2:N0}[-]", Message.Get("HP"), "94D058", o.Hp_max);
            selHeroData.SetText("{0}   HP: [{1}]{2:N0}[-]", o.Name, "00ff00", o.Hp_max);
        }
        else {
            selHeroData.SetText(string.Empty);
        }
    }

    /// <summary>
    /// True when the hero's id appears in Commander_ids; null is never a commander.
    /// </summary>
    bool CheckCommander(MsgHero o) {
        if (o == null) return false;
        foreach (string com in resData.Commander_ids) {
            if (o.Id == com) return true;
        }
        return false;
    }

    void OnBtnRefresh() {
        // OK is active only when at least one hero is placed.
        buttons.GetButton(OK_BUTTON).SetButtonActive((defenseView.GetHeroIds().GetCount() > 0));
    }

    void OnSelectedHero(MsgHero o) {
        // Toggling the commander in the list first asks for confirmation. Only the "ok_button"
        // answer applies the change and clears the commander ids.
        if (CheckCommander(o)) {
            ConfirmPopup.OpenMessage("CONFIRM", Message.Get("COMMAND_RELEASE_TEXT"), "OK",
                 (ConfirmPopup p) => {
                     if (p.GetClickedButton() == "ok_button") {
                         selectView.SetClickCustomOk(o);
                         resData.Commander_ids.Clear();
                         defenseHeroes = defenseView.GetHeroes();
                         SetInfoView(o);
                     }
                 });
        }
        else
        {
            selectView.SetClickCustomOk(o);
            defenseHeroes = defenseView.GetHeroes();
            SetInfoView(o);
        }
        // Runs right away, before any popup answer, so after a confirmed change OK reflects the
        // lineup only on the next refresh.
        OnBtnRefresh();
    }

    void OnSelected(HeroDeploySlot slot) {
        // In normal mode, clicking the commander's slot needs confirmation. In picking mode, a
        // click just selects the slot and highlights the matching commander cell.
        if (!commandSelectMode && CheckCommander(slot.GetHero())) {
            ConfirmPopup.OpenMessage("CONFIRM", Message.Get("COMMAND_RELEASE_TEXT"), "OK",
                 (ConfirmPopup p) => {
                     if (p.GetClickedButton() == "ok_button") {
                         resData.Commander_ids.Clear();
                         SetClickHero(slot);
                     }
                 });
        }
        else if (slot != null) {
            SetClickHero(slot);
            if (slot.GetHero() != null)
                SelectCommanderCell(slot.GetHero().Id);
        }

        OnBtnRefresh();
    }
    void SetClickHero(HeroDeploySlot slot) {
        // In picking mode only the view's selection changes; the lineup and info labels stay as
        // they are.
        if (!commandSelectMode) {
            defenseView.SetClickCustomOk(slot);
            defenseHeroes = defenseView.GetHeroes();
            SetInfoView(slot.GetHero());
        }
        else {
            defenseView.SetClickCustomOk(slot);
        }
    }

    public void OnOk() {
        // Sends the view's current hero ids, slot indices and the local commander ids; the success
        // callback shows a message and reloads.
        Net.Instance.SetDefend(defenseView.GetHeroIds(), defenseView.GetSlotIndex(), resData.Commander_ids, () => {
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("DEFEND_OK"));
            Refresh();
        });
    }

    public void OnSet() {
        HeroSelectCell cell = grid_command.GetSelectedCell<HeroSelectCell>();

        // Refuses a hero below the required level, and refuses choosing the current commander
        // again.
        if (cell != null && cell.Hero.Level < Net.Instance.GetSetting().Defend_hero_need_lv) {
            NoticePopup.Open(new NoticePopupData(1, true, Message.Get("3346")));
            return;
        }

        if (resData.Commander_ids.Count > 0) {
            MsgHero cmdr = Net.Instance.GetHeroes().GetHero(resData.Commander_ids.Get(0));
            if (cell != null && cell.Hero.Id == cmdr.Id) {
                NoticePopup.Open(new NoticePopupData(1, true, Message.Get("3347")));
                return;
            }
        }

        // Clear then Add keeps at most one commander id. With no selected cell, the commander is
        // removed.
        resData.Commander_ids.Clear();
        if (cell != null) {
            resData.Commander_ids.Add(cell.Hero.Id);
        }
        Net.Instance.SetDefend(defenseView.GetHeroIds(), defenseView.GetSlotIndex(), resData.Commander_ids, () => {
            TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("SET_COMMANDER"));
            OnBack();
            Refresh();
        });
    }
    public void OnAtkSort() {
        // The button of the active sort is disabled, so only the other sort can be chosen.
        selectView.Sort(new HeroStatComparer(HeroSortType.Atk, true));
        sortType = HeroSortType.Atk;
        btn_atk.isEnabled = false;
        btn_hp.isEnabled = true;
    }

    public void OnHpSort() {
        selectView.Sort(new HeroStatComparer(HeroSortType.Hp, true));
        sortType = HeroSortType.Hp;
        btn_atk.isEnabled = true;
        btn_hp.isEnabled = false;
    }

    /// <summary>
    /// Picks the cell to highlight first: the selected hero if it is already commander, otherwise
    /// the selected hero, otherwise the first placed hero. It may stay null when the lineup is
    /// empty.
    /// </summary>
    public void OnCommand() {
        commandSelectMode = true;
        buttons.GetButton(COMMAND_BUTTON).isEnabled = false;
        defenseView.ChangeMode(!commandSelectMode);
        var o = defenseView.GetSelectedHero();
        if (o != null && resData.Commander_ids.Count > 0) {
            foreach (string com in resData.Commander_ids) {
                if (o.Id == com) {
                    SetCommanderMode(o, true);
                    return;
                }
            }
        }
        if (o == null) {
            List<MsgHero> heroes = defenseView.GetHeroes();
            if (heroes.Count > 0)
                o = heroes.Get(0);
        }
        SetCommanderMode(o, true);
    }

    public void SetCommanderMode(MsgHero hero, bool btn_commander_use) {
        defenseView.ChangeMode(!commandSelectMode);

        if (btn_commander_use) {
            // The commander grid is built only from heroes placed in the defense view, so a
            // commander must be in the lineup.
            List<MsgHero> heroes = defenseView.GetHeroes();
            List<HeroSelectCellData> datas = new List<HeroSelectCellData>();
            foreach (MsgHero o in heroes) {
                datas.Add(new HeroSelectCellData(o, null, null));
            }
            grid_command.SetModel(this, datas);
            if (hero != null) {
                SelectCommanderCell(hero.Id);
            }
        }
    }

    public void OnBack() {
        commandSelectMode = false;

        defenseView.ChangeMode(!commandSelectMode);
        // Re-shows the command button and clears the info view once picking ends.
        buttons.GetButton(COMMAND_BUTTON).gameObject.SetActive(true);
        SetInfoView(null);
    }
    void OnMoveSet() {
        setDefend = true;
        SetContents();
    }
    void OnMoveNow() {
        setDefend = false;
        // Leaves commander picking and discards unsaved lineup edits by rebuilding defenseHeroes
        // from the saved backup before drawing the now view.
        if (commandSelectMode) OnBack();
        commandSelectMode = false;
        defenseHeroes.Clear();
        if (defenseHeroes_BackUp != null) {
            defenseHeroes = new List<MsgHero>();
            foreach (MsgHero u in defenseHeroes_BackUp) {
                defenseHeroes.Add(u);             
            }
        }
        SetContents();
    }
    void SelectCommanderCell(string hero_id) {
        // The callback returns false on the first matching cell and true otherwise; the match gets
        // its toggle set.
        grid_command.ForEach<HeroSelectCell>(cell => {
            if (hero_id == cell.Hero.Id) {
                cell.toggle.value = true;
                SetCommanderInfo(cell);
                return false;
            }
            return true;
        });
    }

    public void SetCommanderInfo(HeroSelectCell cell) {
    }

    /// <summary>
    /// Called by commander grid cells. The hero's slot is looked up by id and passed to
    /// SetClickHero.
    /// </summary>
    public void OnHeroSelected(HeroSelectCell cell) {
        cell.toggle.value = true;

        SetCommanderInfo(cell);
        HeroDeploySlot slot = defenseView.GetSlotHero(cell.Hero.Id);
        SetClickHero(slot);
    }
    public void OnHeroTooltip(MsgHero hero) {


    }


    /// <summary>
    /// Returns false only when the current defense uses the slot and the hero is missing from the
    /// current defense altogether. For example, saved hero A in slot 2 while the current defense
    /// has B in slot 2 and no A gives false. It returns true when there is no current defense or
    /// the slot is unused there.
    /// </summary>
    bool CheckDefend(MsgHero hero, int slot_id) {
        int idx = 0;
        bool bCheck = false;
        if (defenseHeroes_now.IsEmpty())
            return true;
        foreach (int u in slot_ids_now) {
            if(u == slot_id) {
                bCheck = true;
                break;
            }
            idx++;
        }
        if (!bCheck)
            return true;

        idx = 0;
        foreach (MsgHero u in defenseHeroes_now) {
            int now_idx = slot_ids_now.Get(idx);
            if(u.Id == hero.Id) {
                return true;
            }
            idx++;
        }

        return false;
    }



    void OnReset() {
        // Keeps only the commander, at the same slot index it has in the view; every other hero is
        // removed. The select list is then rebuilt with only those heroes marked.
        List<MsgHero> heroes = new List<MsgHero>();
        List<int> slot_ids = new List<int>();
        MsgHero hero = null;
        if (resData.Commander_ids.Count > 0) {
            hero = Net.Instance.GetHeroes().GetHero(resData.Commander_ids.Get(0));
            int i_index = 0;
            foreach (var u in defenseView.GetHeroes()) {
                if (u.Id == hero.Id) {
                    heroes.Add(hero);
                    slot_ids.Add(defenseView.GetSlotIndex().Get(i_index));
                }
                i_index++;
            }
        }
        defenseView.InitCustom(heroes, slot_ids, null, 5, OnSelected);

        HeroMap heromap = Net.Instance.GetHeroes();
        IEnumerable<MsgHero> heroes_all = heromap.GetHeroes();
        selectView.SetHeroListCustom(heroes_all, null, OnSelectedHero);
        selectView.SelectHeroes(heroes);
        OnBtnRefresh();
    }

    public void OnAutoDeploy() {
        // Fills free slots with the best-ranked heroes not yet placed, up to five heroes or the
        // number of candidates. Each added hero takes the lowest free slot index. For example,
        // heroes in slots 0 and 3 with ten candidates gives three additions, placed in slots 1, 2
        // and 4.
        List<MsgHero> defense_list = defenseView.GetHeroes();
        List<HeroSelectCellData> heroes = selectView.grid.FilterCellData<HeroSelectCellData>(c => true);
        List<MsgHero> hero_list = heroes.ConvertAll(d => d.hero);
        hero_list.Sort(new HeroStatComparer(HeroSortType.Best, true).CompareHero);

        List<MsgHero> heroes_new = new List<MsgHero>(defenseView.GetHeroes());
        List<int> slot_ids_new = new List<int>(defenseView.GetSlotIndex());

        int new_count = hero_list.Count;
        if (new_count > 5)
            new_count = 5;

        int defence_count = defense_list.Count;
        for(int i_def = defence_count; i_def < new_count; i_def++) {
            foreach(MsgHero o in hero_list) {
                bool flag_new = true;
                foreach(MsgHero def in heroes_new) {
                    if (o.Id == def.Id) {
                        flag_new = false;
                        break;
                    }
                }
                if(flag_new) {
                    heroes_new.Add(o);
                    for(int i_slot = 0;i_slot < 5; i_slot++) {
                        bool flag_slot = true;
                        foreach (var u in slot_ids_new) {
                            if(u == i_slot) {
                                flag_slot = false;
                                break;
                            }
                        }
                        if(flag_slot) {
                            slot_ids_new.Add(i_slot);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        defenseView.InitCustom(heroes_new, slot_ids_new, null, 5, OnSelected);
        selectView.SelectHeroes(heroes_new);
        OnBtnRefresh();
    }
}
