/*
 * Places mastery cells on fixed slot transforms. On the first SetContents, one cell is created per
 * cellPos and named after its slot, and that name is matched against each bead's Master_id in the
 * popup's master_data. Each cell's state comes from three id lists; the first in-progress cell is
 * auto-selected, and the final selection fills the popup through SetInfo. The popup calls
 * CHeckTabNew to decide the tab's new mark.
 */
using UnityEngine;
using System.Collections.Generic;
using com.evlalix.network;

public class MasteryTab: UITab
{
    public MasteryCell prefab;
    public Transform cellParent;
    public Transform[] cellPos;

    /// <summary>
    /// Built once and parallel to cellPos by index.
    /// </summary>
    private MasteryCell[] master_cells;
    /// <summary>
    /// Set in PreOpen; OnCellClick needs it.
    /// </summary>
    private MasteryPopup popup;
    private MasteryCell selected;

    protected override void Init() {

        // The "mastery" event refreshes this tab.
        base.RegisterEvent("mastery", Refresh);
	}
	
    protected override void PreOpen() {
        popup = GetContainer<MasteryPopup>();
    }

    protected override void PostClose() {
        SetNewMark(false);
    }

    protected override void GetContents(object seed, System.Action callback) {
        ActionEx.Call(callback);
    }

    protected override void SetContents()
    {
        var mastery_list = GetContainer<MasteryPopup>().master_data;

        bool flag = false;

        if (mastery_list.Beads != null)
        {
            if (master_cells == null)
            {
                master_cells = new MasteryCell[cellPos.Length];

                for (int i = 0; i < cellPos.Length; i++)
                {
                    master_cells[i] = prefab.InstantiateEx<MasteryCell>(cellParent);
                    master_cells[i].transform.position = cellPos[i].transform.position;
                    // The slot name is the key matched against Master_id; a cell with no matching
                    // bead is never initialised.
                    master_cells[i].name = cellPos[i].name;
                    // Lets MasteryCell tint the line textures placed under this slot.
                    master_cells[i].texLine = cellPos[i].transform;

                    master_cells[i].gameObject.SetActive(true);
                }
            }

            foreach (var tt in master_cells)
            {
                foreach (var item in mastery_list.Beads)
                {
                    // Each cell scans all beads and stops at the first match, so the cost is cells
                    // times beads.
                    if (tt.name == item.Master_id)
                    {
                        // 현재 서버에 보유하고 있는 NEW 마크.
                        bool isNew = CheckHeroMaster(tt.name, mastery_list.New_master_ids);
                        // 서버에서 진행하고 있는 Master의 정보.
                        bool isProceed = CheckHeroMaster(tt.name, mastery_list.Proceeding_master_ids);
                        //서버에서 보상을 받은 Masters.
                        bool isClear = CheckHeroMaster(tt.name, mastery_list.Rewarded_master_ids);

                        tt.Init(item, isNew, isProceed, isClear, OnCellClick);

                        // flag makes only the first in-progress cell, in cellPos order, get
                        // auto-selected.
                        if (isProceed == true && flag == false)
                        {
                                flag = true;
                                tt.toggle.value = true;
                                OnCellClick(tt);
                        }

                        break;
                    }
                }
            }

            cellParent.GetComponent<UIScrollView>().ResetPosition();
        }

        // Without a prior selection the first slot is used, once cells are created. This requires
        // at least one cellPos.
        if (selected == null)
        {
            if (master_cells == null)
            {
                return;
            }
            selected = master_cells[0];
        }
        // Whatever ends up in selected (the auto-selected cell, an earlier pick or slot 0) gets
        // its toggle on and fills the popup.
        selected.toggle.value = true;
        OnCellClick(selected);
    }

    /// <summary>
    /// Linear membership test; ids must not be null.
    /// </summary>
    bool CheckHeroMaster(string master_id, List<string> ids)
    {
        foreach (string item in ids)
        {
            if (item == master_id)
            {
                return true;
            }
        }
        return false;
    }

    private void OnCellClick(MasteryCell cell)
    {
        selected = cell;
        popup.SetInfo(cell);
    }

    private void OnRecieve()
    {
    }

    /// <summary>
    /// Clears the mark, then walks the slots in order and turns the mark on, stopping at the first
    /// match, for a bead in New_master_ids, or for an in-progress bead with Curr_level at or above
    /// Dest_level and Need_lord_lv at or below the lord's Level. For example, Need 10 at level 12
    /// with 3 of 3 in progress sets the mark.
    /// </summary>
    public void CHeckTabNew(MsgHeroMasterlistResponse data)
    {
        MsgLord lord = Net.Instance.GetLord();
        SetNewMark(false);
        // With no beads the mark stays off.
        if (data.Beads == null)
        {
            return;
        }

        for (int i = 0; i < cellPos.Length; ++i)
        {
            foreach (var item in data.Beads)
            {
                if (cellPos[i].name == item.Master_id)
                {
                    bool temp = CheckHeroMaster(cellPos[i].name, data.New_master_ids);
                    if (temp)
                    {
                        SetNewMark(true);
                        return;
                    }
                    bool temp1 = CheckHeroMaster(cellPos[i].name, data.Proceeding_master_ids);
                    if (item.Need_lord_lv <= lord.Level && item.Curr_level >= item.Dest_level && temp1 == true)
                    {
                        SetNewMark(true);
                        return;
                    }
                }
            }
        }
    }
}
