/*
 * Displays one hero in a deploy slot: its skeleton, unit type icon and ground, attack, HP, level
 * and an optional thumbnail. SetHero either fills the slot and sets the state switches, or clears
 * it. SetGoodBadStatus and SetDragStatus change the Good, Bad and Soso markers through uiSwitch
 * and dragSwitch. Selection goes through a toggle and a stored callback. readOnly, set by SetHero
 * when given a hero, blocks the toggle, the stored callback and the tooltip popup.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using valvanor.scene;

public class HeroDeploySlot : MonoBehaviour {
    public enum DeploySlotStatus {
        On,
        Off,
        Good,
        Bad,
        Soso,
    }

    public HeroSkeletonView skelView;
    public UIToggle toggle;
    public Color color = Color.white;
    public ObjSwitch uiSwitch;
    public ObjSwitch dragSwitch;

    public ObjSwitch thumbnailSwitch;

    public GameObject dockingEffect;

    public TexLoader unit;
    public TexLoader ground;
    public GameObject info;
    public UILabel atk;
    public UILabel hp;
    public UIProgressBar hpBar;
    public GameObject level;
    /// <summary>
    /// Stays true until the first hero is set, so the docking effect is not shown on the initial
    /// fill.
    /// </summary>
    [HideInInspector] public bool veryFirst = true;

    public HeroThumbnail thumbnail;
    public UIButton thumbnail_btn;

    /// <summary>
    /// The three states that SetGoodBadStatus keeps mutually exclusive on uiSwitch.
    /// </summary>
    public static readonly DeploySlotStatus[] STATES = { DeploySlotStatus.Good, DeploySlotStatus.Bad, DeploySlotStatus.Soso };

    /// <summary>
    /// Captured in Start; SetScale multiplies this value, so repeated calls do not compound.
    /// </summary>
    private Vector3 initialScale;

    private MsgHero hero;
    private Action<HeroDeploySlot> selectCallback;
    private bool readOnly;

    private void Start() {
        skelView.trigger.onClick.Add(new EventDelegate(OnSlotSelected));
        if (!thumbnail_btn.IsNull()) thumbnail_btn.SetCallback(OnSlotSelected);
        initialScale = transform.localScale;
    }

    public void SetScale(float scale) {
        transform.localScale = initialScale * scale;
    }

    public void SetHero(MsgHero hero, bool readOnly, DeploySlotStatus status, Action<HeroSkeleton> loadCallback, bool realHp = false, bool is_skel = true) {
        dockingEffect.SetActiveEx(hero != null && !veryFirst);
        // The switch is reset before On and the given status are added, so states left from the
        // previous hero are dropped.
        uiSwitch.ResetSwitch();
        if (hero != null) {
            this.hero = hero;
            // Color is a struct, so the local copy keeps the value at call time for the
            // asynchronous load callback.
            var skelColor = color;
            skelView.Load(hero, (skel) => {
                // A null skeleton is still passed on to loadCallback.
                if (skel != null) skel.SetColor(skelColor);
                loadCallback.Call(skel);
            });
            this.readOnly = readOnly;
            uiSwitch.AddSwitch(DeploySlotStatus.On);
            uiSwitch.AddSwitch(status);
            uiSwitch.Apply();
            if (hero != null) {
                // When the unit carries its type, the icon and ground come from the unit itself;
                // otherwise they are looked up by unit id.
                if(hero.Unit.__isset.type_unit) {
                    unit.SetUnitTypeIcon(hero.Unit);
                    ground.SetUnitTypeGround(hero.Unit);
                } else {
                    unit.SetUnitTypeIcon(hero.Unit.Unit_id);
                    ground.SetUnitTypeGround(hero.Unit.Unit_id);
                }
            } else {
                unit.Clear();
                ground.Clear();
            }

            if (info != null) {
                this.atk.SetPlainNumber(hero.Atk);
                this.hp.SetPlainNumber(hero.GetHp(realHp));

                // HP at or above the maximum gets a fixed color; anything lower is shown in red.
                hp.color = (hero.GetHp(realHp) >= hero.Hp_max) ? new Color(0.9411765f, 0.7019608f, 0.15294118f) : Color.red;
            }

            if (level != null) {
                level.SetActive(true);
                this.level.GetComponentInChildren<UILabel>().SetPlainNumber(hero.Level);
                level.GetComponentInChildren<HeroGradeView>().SetGrade(hero.Grade);
            }
            // The bar is set even when info is missing; realHp is passed to GetHp for every HP
            // value shown here.
            hpBar.SetValue(hero.GetHp(realHp), hero.Hp_max);

            veryFirst = false;

            if (!thumbnail.IsNull()) {
                thumbnail.SetHero(hero);
                thumbnail.SetActiveEx(true);
            }

            if (!thumbnailSwitch.IsNull()) {
                thumbnailSwitch.AddSwitch(is_skel);
                thumbnailSwitch.Apply();
            }
        } else {
            Clear();
            // With no hero, loadCallback still receives a default skeleton, so callers are
            // notified in both branches.
            loadCallback.Call(default(HeroSkeleton));
        }
    }

    public void SetGoodBadStatus(DeploySlotStatus status) {
        foreach (var s in STATES) {
            if (s == status)
                uiSwitch.AddSwitch(s);
            else
                uiSwitch.RemoveSwitch(s);
        }
        uiSwitch.Apply();
        // On and Off do not reach SetDragStatus; they reset dragSwitch instead.
        if (status == DeploySlotStatus.Good || status == DeploySlotStatus.Bad || status == DeploySlotStatus.Soso)
            SetDragStatus(status);
        else {
            dragSwitch.ResetSwitch();
            dragSwitch.Apply();
        }

    }

    public void SetDragStatus(DeploySlotStatus status) {
        // Only Good and Bad are removed from uiSwitch here; Soso stays, and the status itself goes
        // to dragSwitch.
        uiSwitch.RemoveSwitch(DeploySlotStatus.Good, DeploySlotStatus.Bad);
        uiSwitch.Apply();
        dragSwitch.Set(status);
    }

    public void SetSelectCallback(Action<HeroDeploySlot> selectCallback) {
        // In a read-only slot the new callback is ignored, and any earlier one stays stored.
        if (!readOnly) this.selectCallback = selectCallback;
    }

    public MsgHero GetHero() {
        return hero;
    }

    public void Clear() {
        skelView.Release();
        // Select runs before hero is cleared and has no effect in a read-only slot.
        Select(false);
        uiSwitch.Set(DeploySlotStatus.Off);
        level.SetActiveEx(false);
        hero = null;
        if (!thumbnail.IsNull()) thumbnail.Clear();
    }

    public void Select(bool b) {
        // A read-only slot keeps its toggle value.
        if (toggle != null && !readOnly) toggle.value = b;
    }

    public bool IsSelected() {
        if (toggle == null) return false;
        return toggle.value;
    }

    private void OnSlotSelected() {
        if (!readOnly)
            selectCallback.Call(this);
    }

    public void TooltipCallback(MsgHero hero) {
        if (!readOnly) HeroSimplePopup.Open(hero);
    }
}
