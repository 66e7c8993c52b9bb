/*
 * Shows a trait list with upgrade and reset actions inside another view rather than a popup. The
 * first SetSkillInfo overload shows an owned hero, with cell activity and the reset button
 * depending on readOnly and the hero's points. The second shows raw hero data and stores no hero.
 * Under it every cell is inactive, the points read 0 and reset stays disabled.
 */
using valvanor.ngui;
using System.Collections.Generic;
using UnityEngine;

public class SkillInfoView : MonoBehaviour
{
    public UIButton resetBtn;
    public UILabel skillPoint;
    public valvanor.ngui.UIGridLayout grid;
    MsgHero hero;
    bool readOnly;

    /// <summary>
    /// 스킬 정보를 표시한다.
    /// </summary>
    public void SetSkillInfo(SkillInfoPopupData data)
    {
        this.hero = data.hero;
        readOnly = data.readOnly;
        List<HeroSkillInfoCellData> list = new List<HeroSkillInfoCellData>();
        
        foreach (MsgTrait skill in hero.Traits)
        {
            // Same rule as the popup: upgrade only when editable, unlocked, points remain and the
            // trait isn't at max level.
            bool bActive = ( !data.readOnly && skill.Is_unlocked && data.hero.Levelup_event_count > 0 && !skill.Is_max_level );
            list.Add(new HeroSkillInfoCellData(skill, hero, bActive, OnUpgrade));
        }
        grid.SetModel(this, list);

        // The points label uses a highlighted colour pair when points remain and plain white at
        // zero.
        if (hero.Levelup_event_count > 0)
        {
            UILabelEx.SetText(skillPoint, "[A1C8B6]{0}[-][FEF53F] + {1}[-]", Message.Get("1216"), hero.Levelup_event_count);
        }
        else
        {
            UILabelEx.SetText(skillPoint, "[ffffff]{0} + {1}[-]", Message.Get("1216"), hero.Levelup_event_count);
        }
        bool resetActive = false;
        hero.Traits.ForEach(s => { if (s.Is_unlocked && s.Level > 1) resetActive = true; });
        // The reset button is optional. Its callback is registered again on each call.
        if (resetBtn != null)
        {
            resetBtn.SetCallback(OnReset);
            resetBtn.SetButtonActive(!readOnly && resetActive);
        }
    }

    public void SetSkillInfo(MsgHeroData data)
    {
        // No hero is kept in this mode, and readOnly is forced to true, so reset stays disabled
        // and every cell is built inactive.
        hero = null;
        readOnly = true;
        List<HeroSkillInfoCellData> list = new List<HeroSkillInfoCellData>();

        foreach (MsgTrait skill in data.Traits)
        {
            HeroSkillInfoCellData cellData = new HeroSkillInfoCellData(skill, null, false, OnUpgrade);
            list.Add(cellData);
        }
        grid.SetModel(this, list);
        UILabelEx.SetPlainNumber(skillPoint, 0);
        bool resetActive = false;
        data.Traits.ForEach(s => { if (s.Is_unlocked && s.Level > 1) resetActive = true; });
        if (resetBtn != null)
        {
            resetBtn.SetCallback(OnReset);
            resetBtn.SetButtonActive(!readOnly && resetActive);
        }
    }

    void SetIcon(TexLoader t, MsgTrait skill)
    {
        if (skill != null && skill.Id.IsNotEmpty())
        {
            t.SetSkillIcon(skill);
        }
        else
        {
            t.Clear();
        }
    }

    void OnReset()
    {
        SkillResetPopup.Open(hero);
    }

    void OnUpgrade(HeroSkillInfoCellData cellData)
    {
        SkillUpgradePopup.Open(new SkillUpgradePopupData(hero, cellData.skill));
    }
}
