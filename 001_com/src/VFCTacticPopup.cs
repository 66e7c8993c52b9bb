/*
 * Runs a popup where the player picks up to two tactics (spells) for one mode, "atk" or "def",
 * from the mage, melee and range spell lists loaded from the server. GetContents chooses which
 * pair of GamePrefs keys stores the two slots and loads the spell data. SetContents then reloads
 * the slots from prefs and fills the active tab's cells and the two slot views. Tab switches, cell
 * taps, slot taps and manage-view callbacks all edit the shared selectedId array and write each
 * change to prefs at once; Close writes both slots again. Tapping a locked spell opens an unlock
 * confirmation, and tapping an unlocked one opens VFCTacticUpgradePopup.
 */
using System.Collections.Generic;
using UnityEngine;
using config.ex;
using com.evlalix.network;

[RequireComponent(typeof(UIWindow))]
public class VFCTacticPopup : PopupBase
{
    public const string DEFENSE_TAB = "defense";
    public const string RANGED_TAB = "range";
    public const string ATTACK_TAB = "attack";
    public const string ADVANCE_BUTTON = "advance_btn";
    public const string RESET_BUTTON = "reset_btn";
    public const string RESET_ALL_BUTTON = "reset_all_btn";
    public const string UPGRADE_BTN = "upgrade_btn";
    public const string SELECT_BTN = "select_btn";

    /// <summary>
    /// OnSelectClass writes each cell at icons[Order], so this array needs at least as many entries
    /// as the highest Order in any list, plus one.
    /// </summary>
    public VFCTacticCell[] icons;
    public UILabel skillPoint;

    public valvanor.ngui.TexLoader popupType;
    public UILabel popupTypeText;

    /// <summary>
    /// The two slot views, where index 0 and 1 match selectedId[0] and selectedId[1] and the keys
    /// VFC_TACTIC_1 and VFC_TACTIC_2.
    /// </summary>
    public VFCTacticSelectedVIew[] selectedView;

    public VFCTacticManageView manageView;

    /// <summary>
    /// Index 0 is the attack tab (mage list), index 1 the defense tab (melee list) and index 2 the
    /// range tab; the active one decides which list the cells show.
    /// </summary>
    public GameObject[] selectedTabs;
    public UITexture[] lines;

    private MsgVfcSpellinfoResponse data;
    private MsgVfcSpellInfo selectedUnit;

    private string mode = string.Empty;
    /// <summary>
    /// Spell ids of the two equipped slots; an empty string marks a free slot. Every edit is
    /// written to the matching pref key straight away.
    /// </summary>
    private string[] selectedId = { string.Empty, string.Empty };
    /// <summary>
    /// Slot that OnSelectSkill overwrites when both slots are full. OnSelectedView sets it to the
    /// slot it frees, and OnSelectSkill sets it to the slot it fills. It starts at 1, so the first
    /// replacement hits the second slot.
    /// </summary>
    private int indexForCell = 1;

    /// <summary>
    /// Id of the cell toggled in the grid for the manage view, kept apart from the equipped slots;
    /// OnSelectClass sets it to null when the new tab has no such spell.
    /// </summary>
    private string currentId = string.Empty;
    
    private PrefId VFC_TACTIC_1;
    private PrefId VFC_TACTIC_2;

    protected override void Init(UIWindow window)
    {
        window.AddCallback(CLOSE, Close);
        window.SetCallback(ATTACK_TAB, OnAttackTab);
        window.SetCallback(RANGED_TAB, OnRangeTab);
        window.SetCallback(DEFENSE_TAB, OnDefenseTab);
        window.SetCallback(RESET_BUTTON, OnReset);
        window.SetCallback(RESET_ALL_BUTTON, OnResetAll);

        selectedView.ForEach(p => p.SetCallback(OnSelectedView));
        foreach (var icon in icons)
        {
            icon.SetCallback(OnSelectedTactic);
        }

    }
    
    protected override void PreOpen()
    {
        EventComponent.RegisterListener("vfc.spellchanged", Refresh);
    }

    protected override void PreClose(){
		EventComponent.DeregisterListener ("vfc.spellchanged", Refresh);
    }

    protected override void PostOpen()
    {
    }

    protected override void SetContentsLazy()
    {
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        top_info = new TopMenuInfo(string.Empty, null, null, null);
        mode = seed as string;
        // Only "atk" and "def" choose pref keys; any other seed leaves both key fields as they
        // were.
        if (mode == "atk")
        {
            VFC_TACTIC_1 = PrefId.VFC_TACTIC_1_ATK;
            VFC_TACTIC_2 = PrefId.VFC_TACTIC_2_ATK;
        }
        else if (mode == "def")
        {
            VFC_TACTIC_1 = PrefId.VFC_TACTIC_1_DEF;
            VFC_TACTIC_2 = PrefId.VFC_TACTIC_2_DEF;
        }

        // The popup callback runs only after the response has arrived, and SetContents reads data,
        // so it must run after this.
        Net.Instance.GetVfcTaticInfo((MsgVfcSpellinfoResponse res) => {
            data = res;
           callback.Call();
           }, null);
    }

    public override void Close()
    {
        GamePrefs.SetString(VFC_TACTIC_1, selectedId[0]);
        GamePrefs.SetString(VFC_TACTIC_2, selectedId[1]);
        base.Close();
    }

    protected override void SetContents()
    {
        popupTypeText.SetText(mode.Equals("atk") ? Message.Get("8192") : Message.Get("8193"));
        popupType.SetUnitIcon(mode.Equals("atk") ? "MAGE" : "MELEE");

        // The slots are reloaded from prefs here, and RefreshTab reloads them once more before it
        // builds the cells.
        selectedId[0] = GamePrefs.GetString(VFC_TACTIC_1, string.Empty);
        selectedId[1] = GamePrefs.GetString(VFC_TACTIC_2, string.Empty);

        RefreshTab();
        SetSelectedView();

        // When a cell was selected on an earlier showing, it is looked up again in the fresh data,
        // so the manage view shows the updated points.
        if (StringEx.IsEmpty(currentId))
        {
            manageView.Init(null, this, ManageCallback);
        }
        else
        {
            selectedUnit = GetTacticInfo(currentId);
            manageView.Init(selectedUnit, this, ManageCallback);
        }

        // Reset is enabled only when a spell is selected and has points in it. OnReset relies on
        // this to have a non-null selectedUnit.
        window.buttonHandler.GetButton(RESET_BUTTON).SetButtonActive( selectedUnit != null && selectedUnit.Point > 0, true );

        skillPoint.SetText(Message.Get("8204", data.Remain_spell_point.ToString()));
    }

    private void ManageCallback(MsgVfcSpellInfo tactic)
    {
        VFCTacticCell icon = icons.Find(p => p.GetID() == tactic.Spell_id);

        if(icon != null)
        {
            icon.toggle.Set(false);
        }
    }

    private void OnSelectClass(List<MsgVfcSpellInfo> classInfo)
    {
        // reset stays true only when no spell in the list matches currentId, for example after
        // switching to a tab without the selected spell; an empty list also resets.
        bool reset = true;
        for (int i = 0; i < classInfo.Count; i++)
        {
            var order = classInfo[i].Order;

            // Order is used directly as the array index.
            icons[order].Init(classInfo[i], this);

            icons[order].toggle.Set(currentId == classInfo[i].Spell_id);
            
            reset = reset && currentId != classInfo[i].Spell_id;
        }

        if (reset)
        {
            currentId = null;
            selectedUnit = null;
            manageView.Init(null,this,ManageCallback);
        }
    }

    private void OnReset()
    {
        ConfirmPopup.OpenMessage( "8214", "8202","OK", (p) => {
            if (p.IsOk()) { 
                // After the server reset, if the current spell was equipped, it is unequipped
                // through OnSelectedView, which frees its slot and hides its cell frame.
                Net.Instance.ResetVFCTactic(false,selectedUnit.Attribute_type, selectedUnit.Spell_id, res=>{
                    if(ArrayEx.Contains(selectedId, currentId))
                    {
                        int index = ArrayEx.FindIndex(selectedId, currentId);
                        OnSelectedView( selectedView[index] );
                    }
                }, null);
            }
        });
    }

    private void OnResetAll()
    {
        ConfirmPopup.OpenMessage("8214", "8218", "OK", (popup) => {
            if (popup.IsOk()){
                // The attribute type comes from the first cell, which OnSelectClass filled from
                // the active tab's list. Each slot whose tactic has the reset type is then
                // unequipped.
                Net.Instance.ResetVFCTactic( true, icons[0].GetUnit().Attribute_type, string.Empty, res=>{
                    selectedView.ForEach( p => {
                        if (p != null && p.GetTacticInfo() != null && p.GetTacticInfo().Attribute_type == res.Attribute_type)
                        {
                            OnSelectedView(p);
                        }
                    });
                }, null);
            }
        });
    }

    private void OnSelectedView(VFCTacticSelectedVIew view)
    {
        // Empty views are ignored. The slot is found by spell id, cleared and saved to its pref
        // key, and its index is kept in indexForCell.
        if (view.IsSet())
        {
            indexForCell = ArrayEx.FindIndex(selectedId, (p)=> p == view.GetTacticInfo().Spell_id );
            selectedId[indexForCell] = string.Empty;

            if(indexForCell == 0)
            {
                GamePrefs.SetString(VFC_TACTIC_1, selectedId[indexForCell]);
            }else { 
                GamePrefs.SetString(VFC_TACTIC_2, selectedId[indexForCell]);
            }
            VFCTacticCell icon = icons.Find(p => p.GetID() == view.GetTacticInfo().Spell_id);

            if(icon != null)
            {
                icon.setFrame.SetActiveEx(false);
            }
        }
    }

    private void OnSelectedTactic(VFCTacticCell c)
    {
        // Toggling a cell off passes null to the manage view and clears selectedUnit.
        manageView.Init(c.toggle.value ? c.GetUnit() : null, this, ManageCallback);
        currentId = c.GetID();
        selectedUnit = c.toggle.value ? c.GetUnit() : null;
        window.buttonHandler.GetButton(RESET_BUTTON).SetButtonActive( c.toggle.value && c.GetUnit().Point > 0, true );
    }

    public void OnSelectSkill(MsgVfcSpellInfo spell)
    {
        // Tapping a spell that is already equipped unequips it: the slot view's OnButton calls
        // OnSelectedView and then clears itself.
        if (ArrayEx.Contains(selectedId, spell.Spell_id))
        {
            VFCTacticSelectedVIew view =  selectedView.Find(p => p.GetTacticInfo() != null && p.GetTacticInfo().Spell_id == spell.Spell_id);
            if(view != null)
            {
                view.OnButton();
            }
            return;
        }

        string currSpellId = spell.Spell_id;
        // The current occupant of the replacement slot is read before anything changes, so its
        // frame can be hidden.
        string victimId = selectedId[indexForCell];

        if (isCanSelected(spell))
        {
            // Both slots are full, so the spell overwrites slot indexForCell. Example: slots {A,
            // B} with indexForCell 1 hide B's frame and become {A, new}.
            if (getSelectedCount() >= 2)
            {
                VFCTacticCell icon = GetSelectedCell().Find(p => p.GetID() == victimId);
                if(icon != null)
                {
                    icon.setFrame.SetActiveEx(false);
                }

                selectedId[indexForCell] = currSpellId;

                if(indexForCell == 0)
                {
                    GamePrefs.SetString(VFC_TACTIC_1, selectedId[indexForCell]);
                }else { 
                    GamePrefs.SetString(VFC_TACTIC_2, selectedId[indexForCell]);
                }
                SetSelectedView();
            }
            else
            {
                // Otherwise the spell fills the first free slot; for example {A, ""} gives index
                // 1.
                indexForCell = findEmptyIndex();
                selectedId[indexForCell] = currSpellId;

                if(indexForCell == 0)
                {
                    GamePrefs.SetString(VFC_TACTIC_1, selectedId[indexForCell]);
                }else { 
                    GamePrefs.SetString(VFC_TACTIC_2, selectedId[indexForCell]);
                }
                SetSelectedView();
            }

            VFCTacticCell icon2 = icons.Find(p => p.GetID() == spell.Spell_id);

            if(icon2 != null)
            {
                icon2.setFrame.SetActiveEx(true);
            }
        }
    }

    public bool IsMount(string id)
    {
        return ArrayEx.Contains( selectedId, id);
    }

    /// <summary>
    /// Returns -1 when no slot is free; it is only called when fewer than two slots are set.
    /// </summary>
    private int findEmptyIndex()
    {
        return ArrayEx.FindIndex(selectedId, (p) => p == string.Empty);
    }

    /// <summary>
    /// A spell that is locked or has zero points cannot be equipped, and OnSelectSkill then does
    /// nothing.
    /// </summary>
    private bool isCanSelected(MsgVfcSpellInfo spell)
    {
        return !spell.Is_locked && spell.Point > 0;
    }

    private void SetSelectedView()
    {
        selectedView[0].Init(GetTacticInfo(selectedId[0]));
        selectedView[1].Init(GetTacticInfo(selectedId[1]));
    }

    private int getSelectedCount()
    {
        // Counts the non-empty slots, giving 0, 1 or 2.
        return IEnumerableEx.Filter(selectedId, (p) => p.IsNotEmpty()).Count;
    }

    private List<VFCTacticCell> GetSelectedCell()
    {
        List<VFCTacticCell> ls = new List<VFCTacticCell>();
        for (int i = 0; i < icons.Length; i++)
        {
            if(icons[i].IsInit() && icons[i].IsSelected())
            {
                ls.Add(icons[i]);
            }
        }

        return ls;
    }
    
    /// <summary>
    /// A locked spell shows its unlock cost in runes or in gold and food, and resources are checked
    /// before the request. On success the cost is taken off a clone of the lord, which is stored
    /// back, so the shown resources change without a refetch.
    /// </summary>
    public void OnSelectIcon(MsgVfcSpellInfo c, bool is_rune = false)
    {
        if (c.Is_locked)
        {
            ConfirmPopup.OpenRaw( Message.Get("8219"), (is_rune ? Message.Get("8208",c.Need_unlock_rune) : Message.Get("8207",c.Need_unlock_gold.ToString(), c.Need_unlock_food.ToString())), Message.Get("OK"), (p) => {
                if (p.IsOk())
                {
                    if((!is_rune&&Net.Instance.CheckResourceEnough((int)c.Need_unlock_gold, NavigatorCondiType.GOLD)
                        && Net.Instance.CheckResourceEnough((int)c.Need_unlock_food, NavigatorCondiType.FOOD))
                        || (is_rune &&Net.Instance.CheckResourceEnough((int)c.Need_unlock_rune, NavigatorCondiType.RUNE)))
                    {
                        Net.Instance.UpgradeVfcTactic(c.Spell_id, c.Attribute_type, is_rune,1, res => {
							var lord = (MsgLord)Net.Instance.GetLord().Clone();
							if (is_rune) {
								lord.Rune -= c.Need_unlock_rune;
							} else {
								lord.Gold -= c.Need_unlock_gold;
								lord.Food -= c.Need_unlock_food;
							}
							Net.Instance.SetLord(lord);
                            Notice.ShowNotice("8216");
                            
                        });
                    }
                    
                }
            });
        }
        else
        {
            // An unlocked spell opens the upgrade popup with the remaining point pool, and only
            // Apply goes on. The cost totals are read from the popup after it closes, and
            // currPoint is sent as the target level.
            VFCTacticUpgradePopup.Open(c, data.Remain_spell_point, p=>{
                if (p.GetClickedButton() == VFCTacticUpgradePopup.APPLY_BTN)
                {
                    MsgVfcSpellInfo spell = p.cell;
                    var needGold  = p.GetTotalNeedGold();
                    var needFood = p.GetTotalNeedFood();
					if(Net.Instance.CheckResourceEnough(needGold, NavigatorCondiType.GOLD)
						&& Net.Instance.CheckResourceEnough(needFood, NavigatorCondiType.FOOD)){
						Net.Instance.UpgradeVfcTactic(spell.Spell_id,spell.Attribute_type,false,p.currPoint, res=>{
							var lord = (MsgLord)Net.Instance.GetLord().Clone();
							lord.Gold -= needGold;
							lord.Food -= needFood;
							Net.Instance.SetLord(lord);
							Notice.ShowNotice("8215", 0.5f);
						});
					}
                }
            });
        }
    }

    /// <summary>
    /// Searches the mage, melee and range lists in that order and returns the first spell with this
    /// id, or null when none match.
    /// </summary>
    public MsgVfcSpellInfo GetTacticInfo(string id)
    {
        List<MsgVfcSpellInfo> ls = new List<MsgVfcSpellInfo>();
        ls.AddRange(data.Mage_spell_infos);
        ls.AddRange(data.Melee_spell_infos);
        ls.AddRange(data.Range_spell_infos);

        return ls.Find(p=> p.Spell_id == id);
    }

    /// <summary>
    /// Returns the result in list order (mage, melee, range), not in slot order.
    /// </summary>
    public List<MsgVfcSpellInfo> GetSelectedTactics()
    {
        List<MsgVfcSpellInfo> lst = new List<MsgVfcSpellInfo>();
        data.Mage_spell_infos.ForEach(p => {
            if(ArrayEx.Contains(selectedId,p.Spell_id))
            {
                lst.Add(p);
            }
        });

        data.Melee_spell_infos.ForEach(p => {
            if(ArrayEx.Contains(selectedId,p.Spell_id))
            {
                lst.Add(p);
            }
        });

        data.Range_spell_infos.ForEach(p => {
            if(ArrayEx.Contains(selectedId,p.Spell_id))
            {
                lst.Add(p);
            }
        });

        return lst;
    }

    /// <summary>
    /// Colours the connector lines green when the spells at the three lower orders each have at
    /// least the unlock-point setting; for example order 5 checks orders 4, 3 and 2. When one of
    /// those orders is missing, as for an order below 3, Find returns null, and the caught
    /// exception gives the dim colour.
    /// </summary>
    public void CheckEstuary(MsgVfcSpellInfo tactic)
    {
        var estuaryCost = Net.Instance.GetSetting().Vfc_spell_need_unlock_point;
        var ls = GetSpecificTactics(tactic.Attribute_type);
        var order = tactic.Order;
        try
        {
            if (ls.Find(p => p.Order == order - 1).Point >= estuaryCost
                && ls.Find(p => p.Order == order - 2).Point >= estuaryCost
                && ls.Find(p => p.Order == order - 3).Point >= estuaryCost
                )
            {
                lines.ForEach(line => {
                    line.color = new Color32(0, 174, 99, 255);
                });
            }
            else
            {
                lines.ForEach(line => {
                    line.color = new Color32(45, 67, 74, 255);
                });
            }
        }
        catch (System.Exception)
        {
            lines.ForEach(line => {
                line.color = new Color32(45, 67, 74, 255);
            });
        }

    }

    /// <summary>
    /// Any type other than "MAGE" or "MELEE" returns the range list.
    /// </summary>
    public List<MsgVfcSpellInfo> GetSpecificTactics(string type)
    {
        if (type == "MAGE")
        {
            return data.Mage_spell_infos;
        }
        else if (type == "MELEE")
        {
            return data.Melee_spell_infos;
        }
        else
        {
            return data.Range_spell_infos;
        }
    }

    /// <summary>
    /// Any value of i other than 0 returns the second key.
    /// </summary>
    public PrefId GetTacticPrefID(int i)
    {
        if(i == 0)
        {
            return VFC_TACTIC_1;
        }

        return VFC_TACTIC_2;
    }

    protected override void PostClose()
    {
       
    }

    public static void Open(string mode, System.Action<VFCTacticPopup> callback = null)
    {
        PopupManager.Open<VFCTacticPopup>(mode, callback);
    }

    private void OnAttackTab()
    {
        // Does nothing if the tab is already active, so tapping it again does not rebuild it; the
        // slots are reloaded from prefs before the cells are rebuilt.
        if (!selectedTabs[0].active)
        {
            selectedTabs[0].SetActive(true);
            selectedTabs[1].SetActive(false);
            selectedTabs[2].SetActive(false);
            selectedId[0] = GamePrefs.GetString(VFC_TACTIC_1, string.Empty);
            selectedId[1] = GamePrefs.GetString(VFC_TACTIC_2, string.Empty);
            OnSelectClass(data.Mage_spell_infos);
        }
    }

    private void OnRangeTab()
    {
        if (!selectedTabs[2].active)
        {
            selectedTabs[0].SetActive(false);
            selectedTabs[1].SetActive(false);
            selectedTabs[2].SetActive(true);
            selectedId[0] = GamePrefs.GetString(VFC_TACTIC_1, string.Empty);
            selectedId[1] = GamePrefs.GetString(VFC_TACTIC_2, string.Empty);
            OnSelectClass(data.Range_spell_infos);
        }
    }

    private void OnDefenseTab()
    {
        if (!selectedTabs[1].active)
        {
            selectedTabs[0].SetActive(false);
            selectedTabs[1].SetActive(true);
            selectedTabs[2].SetActive(false);
            selectedId[0] = GamePrefs.GetString(VFC_TACTIC_1, string.Empty);
            selectedId[1] = GamePrefs.GetString(VFC_TACTIC_2, string.Empty);
            OnSelectClass(data.Melee_spell_infos);
        }
    }

    /// <summary>
    /// Rebuilds the first active tab in index order, or opens the attack tab when no tab is active.
    /// </summary>
    private void RefreshTab()
    {
        selectedId[0] = GamePrefs.GetString(VFC_TACTIC_1, string.Empty);
        selectedId[1] = GamePrefs.GetString(VFC_TACTIC_2, string.Empty);
        for (int i = 0; i < selectedTabs.Length; i++)
        {
            if (selectedTabs[i].active)
            {
                if(i == 0)
                {
                    OnSelectClass(data.Mage_spell_infos);
                }
                else if (i == 1)
                {
                    OnSelectClass(data.Melee_spell_infos);
                }
                else
                {
                    OnSelectClass(data.Range_spell_infos);
                }
                return;
            }
        }

        OnAttackTab();
    }

    protected override void OnFocusImpl(bool focus, object triggerObj)
    {
    }


    /// <summary>
    /// Returns the first world unit with a matching id, or null when none match.
    /// </summary>
    public static MsgUnit GetUnit(string unit_id)
    {
        MsgUnit unit = null;
        var setting = Net.Instance.GetSetting();

        foreach (var u in setting.World_units)
        {
            if (unit_id == u.Unit_id )
            {
                unit = u;
                break;
            }
        }

        return unit;
    }

    public override TopMenu.UI_MODE GetUiMode()
    {
        return TopMenu.UI_MODE.TAB_POPUP_RES;
    }
}
