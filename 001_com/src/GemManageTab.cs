/*
 * Shows the selected equip's summary and its three gem slots, and mounts or removes gems through
 * server calls. GetContents reads the popup's selected equip, then SetContents renders the info
 * and then the slots. Each slot button routes to OnGemStuff with its index. Every server response
 * replaces the local equip with the returned one before the tab renders again.
 */
using UnityEngine;
using valvanor;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class GemManageTab : UITab {
    public EquipmentIcon    equip_icon;
    public UILabel          labelTargetLv;
    public UILabel          labelTargetName;
    public valvanor.ngui.UIGridLayout       gridTargetStar;
    public UILabel          labelHaveHero;
    public valvanor.ngui.TexLoader[]    texStuff;
    public UIButton[]       btnStuff;
    public UITexture[]      ui_texLock;
    public GameObject[]      objPluss;

    MsgEquip equip;

    string OK_BUTTON = "btn_ok";

    protected override void Init()
    {
        var buttons = GetComponent<ButtonHandler>();
        buttons.AddCallback(OK_BUTTON, OnClose);
    }

    void OnClose()
    {
        GetContainer<EquipManagePopup>().Close();
    }

    protected override void GetContents(object seed, System.Action callback)
    {
        equip = GetContainer<EquipManagePopup>().selectedEquip;
        callback();
    }

    protected override void SetContents()
    {

        SetInfo();
        SetSlot();

    }

    protected void SetInfo()
    {
        equip_icon.Init(equip);
        labelTargetLv.SetText("Lv.{0}", equip.Level_limit);
        labelTargetName.SetText("{0} {1}", equip.Prefix, equip.Name);
        gridTargetStar.SetGrade(equip.Grade);

        // The owning hero's name and level are shown only when Hero_id resolves to a hero;
        // otherwise the label is blanked.
        var hero = Net.Instance.GetHeroes().GetHero(equip.Hero_id);
        if(hero != null)
        {
            labelHaveHero.SetText("[00ff00]{0} : [-] {1} (Lv.{2})", Message.Get("2810"), hero.Name, hero.Level);
        }
        else
        {
            labelHaveHero.SetText(string.Empty);
        }
    }

    public void SetSlot()
    {

        int i = 0;

        // First, all three slots are reset to locked and disabled with the plus mark shown, and
        // their callbacks are bound again on each render.
        for (i = 0; i < 3; i++)
        {
            texStuff[i].Clear();
            ui_texLock[i].gameObject.SetActive(true);
            objPluss[i].SetActiveEx(true);

            if (i == 0)
                btnStuff[i].SetCallback(OnGemStuff1);
            if (i == 1)
                btnStuff[i].SetCallback(OnGemStuff2);
            if (i == 2)
                btnStuff[i].SetCallback(OnGemStuff3);

            btnStuff[i].SetButtonActive(false, true);
        }

        i = 0;
        // Next, each slot present in Gem_slots is unlocked and enabled in order, so an equip with
        // two slots leaves the third locked. The arrays are indexed by position, so Gem_slots must
        // hold no more than three entries.
        foreach (var gem in equip.Gem_slots)
        {
            ui_texLock[i].gameObject.SetActive(false);
            if (gem.Gem != null)
            {
                texStuff[i].SetGemIcon(gem.Gem.Id);
                // The plus mark is hidden only when the gem has a non-empty id; a gem object with
                // an empty id keeps the mark.
                if(!string.IsNullOrEmpty(gem.Gem.Id))
                {
                    objPluss[i].SetActiveEx(false);
                }

            }
            btnStuff[i].SetButtonActive(true, true);
            i++;
        }

    }
    public void OnGemStuff1()
    {
        OnGemStuff(0);
    }

    public void OnGemStuff2()
    {
        OnGemStuff(1);
    }

    public void OnGemStuff3()
    {
        OnGemStuff(2);
    }

    public void OnGemStuff(int slotNo)
    {
        // Tapping a filled slot removes its gem, and tapping an empty slot opens the gem picker.
        var slot = equip.Gem_slots.Get(slotNo);
        if (slot.Gem != null)
        {
            Net.Instance.DisarmGem(equip.Equip_id, slot.Slot_id, r => {
                equip = r.Equip;
                // slot was read from the equip before the response arrived, so the removed gem's
                // name is still available after equip is replaced.
                var message = string.Format("{0}\n{1}", slot.Gem.Name, Message.Get("2049"));
                TitleMessagePopup.OpenTitleMessagePopup(null, message, res => {
                    SetContents();
                });
            },
            null);
        }
        else
        {
            // Only the first picked gem is used, and its id is sent for this slot's Slot_id.
            StuffPopup.Open(STUFF_VIEW.GEM_STUFF, 1, null, null, UPGRADE_TYPE.UPGRADE_NONE, 0, delegate(StuffPopup p) {
                var item = p.GetSelectedItem(0);
                if (item != null)
                {
                    var gem = item.data as MsgGem;
                    Net.Instance.AssignGem(equip.Equip_id, slot.Slot_id, gem.Id, r =>
                    {
                        equip = r.Equip;
                        SetContents();
                    },
                    null);
                }
            });
        }
    }

    protected override void PreOpen()
    {
    }
    protected override void PostClose()
    {
    }
}
