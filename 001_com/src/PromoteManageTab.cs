/*
 * Raises the enchant level of the selected equip by using up other equips as material, and plays a
 * strike animation before showing the result. The material list stuffEquips is filled either by
 * the picker in OnStuff or automatically in OnAuto. SetPromoteMaterialTarget renders that list
 * into a grid padded to slotNum cells and shows a success percentage. OnUpgrade checks gold and
 * sends the request; on the response it queues the strike animations and the result popup in
 * animSeq, which the skip button can cut short. Enchant level 5 shows the maxed view, and separate
 * buttons switch to the evolve and refinement tabs.
 */
using UnityEngine;
using System.Collections.Generic;
using valvanor;
using valvanor.anim;
using valvanor.scene;
using com.evlalix.network;

[RequireComponent(typeof(ButtonHandler))]
public class PromoteManageTab : UITab {
    /// <summary>
    /// Number of strike animations queued before the result appears.
    /// </summary>
    private const int STRIKE_COUNT = 3;

    public valvanor.ngui.UIGridLayout stuffGrid;
    public ObjSwitch    viewSwitch;
    public UILabel      equipName;      // 선택한 강화장비 이름
    public UILabel      upgradeCost;    // 강화 비용
    public UILabel      successRate;    // 잡템을 넣음으로서 성공률 증가
    public EquipmentIcon equipIcon;
    public EquipmentIcon nextLevelIcon;
    public EquipmentIcon maxLevelIcon;
    public EquipmentIcon upgradeIcon;   // 강화 장비

    public GameObject upgradeAnimObj;   // 강화 연출에 쓰일 강화주 오브젝트
    public Animation upgradeAnim;       // 강화 연출 클립이 들어갈 애니메이션 컴포넌트
    public UIButton upgradeSkipBtn;     // 강화 연출 스킵 버튼
    public ParticleSystem[] upgradeEffects; // 강화 연출 이펙트

    private List<MsgEquip> stuffEquips;
    private MsgEquip selectedEquip;
    /// <summary>
    /// The equip as it was before the upgrade request, passed to CompletePopupData next to the
    /// returned equip and cleared after a success.
    /// </summary>
    private MsgEquip preEquip;
    private Sequence animSeq;
    /// <summary>
    /// Material capacity from GetNeedStuffCount, set in SetPromoteMaterialTarget; OnStuff and
    /// OnAuto use it as the pick limit.
    /// </summary>
    private int slotNum;

    protected override void Init()
    {
        var buttons = GetComponent<ButtonHandler>();
        buttons.AddCallback("btn_stuff", OnStuff);
        buttons.AddCallback("btn_upgrade", OnUpgrade);
        buttons.AddCallback("btn_evolve", OnEvolveGoTab);
        buttons.AddCallback("btn_refine", OnRefineGoTab);
        buttons.AddCallback("btn_refine", OnRefineGoTab);
        buttons.AddCallback("btn_auto", OnAuto);
        upgradeSkipBtn.SetCallback(OnSkipAnim);

        stuffEquips = new List<MsgEquip>();
        animSeq = new Sequence(true);

        RegisterEvent("equip.changed", OnChangeEquip);
    }

    void OnStuff()
    {
        // A non-empty pick replaces the whole material list, while an empty pick leaves the
        // current list unchanged.
        EquipStuffPopup.Open(STUFF_VIEW.EQUIP_STUFF, this.slotNum, this.selectedEquip, selectedEquip.Type_equip_slot, UPGRADE_TYPE.UPGRADE_ENCHANT, 0, delegate(EquipStuffPopup p) {
            var items = p.GetSelectedItems();
            if(items != null && items.Count > 0) {
                stuffEquips.Clear();
                foreach(var item in items)
                {
                    var e = item.data.equip;
                    stuffEquips.Add(e);
                }
                SetPromoteMaterialTarget();
            }
        });
    }

    private void PlayStrikeEquip(System.Action callback)
    {
        // The clip is rewound so each queued strike plays from the start. The callback lets the
        // sequence move on only after the clip ends and the effects start.
        upgradeAnim.Rewind();
        upgradeAnim.PlayEx(clip =>
        {
            upgradeEffects.ForEachEx(p => p.Play());
            callback.Call();
        });
    }

    private void OnSkipAnim()
    {
        // Skip acts only while the sequence is playing, and it also stops the running clip.
        if (this.animSeq.IsPlaying())
        {
            this.animSeq.Skip();
            this.upgradeAnim.Stop();
        }
    }

    private void ShowUpgradeResult(MsgHeroEnchantequipResponse res)
    {
        this.upgradeAnimObj.SetActive(false);

        if (res.Is_succeed)
        {
            CompletePopup.Open(new CompletePopupData(CompleteType.EquipEnchant, res.Target_equip, preEquip), null);

            this.preEquip = null;
        }
        else
        {
            var message = string.Format("{0} {1}", Message.Get("REINFORCEMENT"), Message.Get("FAIL"));
            TitleMessagePopup.OpenTitleMessagePopup(Message.Get("FAIL"), message, null);
        }
    }

    void OnUpgrade()
    {
        // With no material, notice 6004 is shown; when CheckResourceEnough fails for gold, the
        // request is not sent.
        if(stuffEquips.Count > 0) {
            if(Net.Instance.CheckResourceEnough(selectedEquip.Enchant_gold, NavigatorCondiType.GOLD, null)) {
                this.preEquip = selectedEquip;

                Net.Instance.PromoteItem (selectedEquip, stuffEquips, res => {
                    this.upgradeAnimObj.SetActiveEx(true);

                    // The previous sequence is stopped and emptied before new strikes are queued,
                    // so a second upgrade does not add to an old run.
                    this.animSeq.Stop();
                    this.animSeq.ClearSequence();

                    for (var i = 0; i < STRIKE_COUNT; i++)
                    {
                        this.animSeq.Add(new Sequence.Act(PlayStrikeEquip));
                    }

                    // The resulting order is three strikes, a pause of 0.1 seconds, and then the
                    // result popup.
                    this.animSeq.Delay(0.1f);

                    this.animSeq.Add(() =>
                    {
                        this.ShowUpgradeResult(res);
                    });

                    this.animSeq.Play(null);

                    // The material grid is cleared as soon as the animation starts; the
                    // stuffEquips list itself is emptied the next time SetContents runs.
                    stuffGrid.Clear();
                }, null);
            }
        } else {
            NoticePopup.Open(new NoticePopupData(1, false, Message.Get("6004")), null);
        }
    }

    void OnAuto()
    {
        // Auto-fill runs only when no material is chosen; otherwise message 6086 is shown.
        if(stuffEquips.IsEmpty())
        {
            Net.Instance.GetEquipItems(items => {
                stuffEquips.Clear();
                foreach(var item in items)
                {
                    // The count is checked before each add, so at most slotNum equips are taken;
                    // for example, with slotNum 3 the loop stops once three are found.
                    if(slotNum  == stuffEquips.GetCount())
                        break;
                    // A candidate must share the grade, must not be the target itself, and must
                    // have no gem slots. It must also be unenchanted, not unique, not protected,
                    // and not held by a hero.
                    if( (item.Grade == selectedEquip.Grade) &&
                        (item.Equip_id != selectedEquip.Equip_id) &&
                        (item.Gem_slots.IsEmpty()) &&
                        (item.Enchant_level == 0) &&
                        (!item.Is_unique) &&
                        (!item.Is_protected) &&
                        (string.IsNullOrEmpty(item.Hero_id))
                    )
                    {
                        stuffEquips.Add(item);
                    }
                }

                if(stuffEquips.IsNotEmpty())
                {
                    SetPromoteMaterialTarget();
                }
                else
                {
                    TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("5024"), null);
                }
            },null);
        }
        else
        {
            TitleMessagePopup.OpenTitleMessagePopup(null,Message.Get("6086") , null);
        }
    }

    public void OnEvolveGoTab()
    {
        GetContainer<EquipManagePopup>().tabs.SetActiveTab("evolve_tab");
    }
    public void OnRefineGoTab()
    {
        GetContainer<EquipManagePopup>().tabs.SetActiveTab("Refinement_tab");
    }

    /// <summary>
    /// The selected equip is read only after the equip list request returns, and the tab loader
    /// continues after that.
    /// </summary>
    protected override void GetContents(object seed, System.Action callback)
    {
        Net.Instance.GetEquipItems(items => {
            selectedEquip = GetContainer<EquipManagePopup>().selectedEquip;
            callback.Call();
        }, null);
    }
    protected override void SetContents()
    {
        stuffEquips.Clear();
        SetPromoteTarget();
    }

    public void SetPromoteTarget()
    {
        equipName.SetText("{0} {1} ({2})", selectedEquip.Prefix, selectedEquip.Name, Message.Get(selectedEquip.Grade));

        // Enchant level 5 shows the 'full' view and skips the material grid. Below that level, the
        // next-level and upgrade icons use level + 1.
        if(selectedEquip.Enchant_level != 5)
        {
            viewSwitch.Set("promote");
            equipIcon.Init(selectedEquip);
            nextLevelIcon.Init(selectedEquip, selectedEquip.Enchant_level + 1);
            upgradeIcon.Init(selectedEquip, selectedEquip.Enchant_level + 1);
            upgradeCost.SetPlainNumber(selectedEquip.Enchant_gold);

            SetPromoteMaterialTarget();
        }
        else
        {
            viewSwitch.Set("full");
            maxLevelIcon.Init(selectedEquip);
        }
    }

    public void SetPromoteMaterialTarget()
    {
        var cells = new List<EquipmentCellData>();
        slotNum = selectedEquip.GetNeedStuffCount();
        EquipmentCellData cell;
        foreach(var e in stuffEquips)
        {
            cell = new EquipmentCellData(e, this.OnSelectItem);
            cells.Add(cell);
        }
        // Empty cells pad the grid up to slotNum, each opening the picker like a filled one; for
        // example, 1 material with slotNum 3 gives 1 filled and 2 empty cells.
        for (int i = cells.Count; i < slotNum; i++)
        {
            cell = new EquipmentCellData(null, this.OnSelectItem);
            cells.Add(cell);
        }
        stuffGrid.SetModel(this, cells);

        // Integer percent of filled slots; for example, 2 of 3 gives 200 / 3 = 66.
        var percent = (stuffEquips.Count * 100) / slotNum;
        successRate.SetText(Message.Get("SUCCESS_PER", percent));

        var buttons = GetComponent<ButtonHandler>();
        // Upgrade is enabled as soon as one material is set.
        buttons.GetButton("btn_upgrade").isEnabled = stuffEquips.Count > 0;
    }

    internal void OnSelectItem(EquipmentCell cell)
    {
        this.OnStuff();
    }

    protected override void PreOpen()
    {
    }
    protected override void PostClose()
    {
        stuffGrid.Clear();
    }

    void OnChangeEquip(object data)
    {
        var renew = data as List<MsgEquip>;
        // The equip is matched with EqualsEx on Equip_id, and SetContents then clears the material
        // list.
        selectedEquip = renew.Find( e => e.Equip_id.EqualsEx(selectedEquip.Equip_id));
        SetContents();
    }

}
