/*
 * Grid cell for a legion skill that accepts either a plain MsgLegionSkill or a
 * MsgLegionActiveSkill wrapping one. It shows the icon, the name and a level label that depends on
 * the skill's level and the legion's level. Its button passes the skill and both flags to
 * LegionSkillTab.OpenSkillUpgradePopup.
 */
using valvanor.ngui;
using com.evlalix.network;
using UnityEngine;

public class LegionSkillCell : UIGridCell {
    public UISprite bgSprite;
    public TexLoader tex;
    public GameObject lockObj;
    public UILabel labelName;
    public UILabel labelLevel;
    public UIButton btn;

    internal MsgLegionSkill skill;
    private bool is_active;
    private bool is_usable;
    
    public void Awake()
    {
        btn.SetCallback(OnSkillInfo, false);
    }

	protected override void InitCell(object val)
	{
		MsgLegion legion = Net.Instance.GetMyLegion();
        skill = val as MsgLegionSkill;
        is_active = false;
        // A failed cast to MsgLegionSkill marks the value as an active skill. is_usable is set
        // only on this path and otherwise keeps its value from an earlier call.
        if (skill == null)
        {
			MsgLegionActiveSkill active = val as MsgLegionActiveSkill;
            skill = active.Skill; 
            is_usable = active.Is_usable;
            is_active = true;
        }

        // icon
        tex.SetLegionSkillIcon(skill.Id);

		MsgLegionSingle data = GetContainer<LegionSkillTab>().GetLegion();
		int legionLevel = legion.Level;

        bgSprite.spriteName = "box_mastery_active";
        lockObj.SetActiveEx(false);
        // Max level shows in green, for example "Lv.5 / 5". A level-0 skill shows as locked, with
        // the inactive background and a red requirement, only when the legion's level is below
        // Need_legion_lv.
        if (skill.Level == skill.Level_max)
        {
			labelLevel.SetText("[00ff00]Lv.{0} / {1}[-]", skill.Level, skill.Level_max);
        }
        else if (skill.Level > 0)
        {
			labelLevel.SetText("Lv.{0} / {1}", skill.Level, skill.Level_max);
        }
        else if (skill.Level == 0)
        {
			if(legionLevel >= skill.Need_legion_lv)
			{
				labelLevel.SetText (Message.Get ("2283"));
			}
			else
			{
				bgSprite.spriteName = "box_mastery_inactive";
				lockObj.SetActiveEx(true);
                labelLevel.SetText("[ff0000]{0} Lv.{1} {2}[-]", Message.Get("885"), skill.Need_legion_lv, Message.Get("NEED"));
			}
        }

        labelName.SetText(skill.Name);
    }
    
    
	public void OnSkillInfo()
	{
		GetContainer<LegionSkillTab>().OpenSkillUpgradePopup(skill, is_active, is_usable);
	}
}
