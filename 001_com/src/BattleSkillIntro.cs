/*
 * Fills a battle intro panel for the hero whose skill is starting, which is looked up in the
 * current report by the actor's hero id. The hero's traits fill the icon slots in order, and any
 * slots left over are hidden.
 */
using UnityEngine;
using valvanor.ngui;
using valvanor.log;

public class BattleSkillIntro : MonoBehaviour
{
	public static readonly Loggerx log = LogManager.GetLogger(typeof(BattleSkillIntro));
	
	public TexLoader heroThumbnail;
	public TexLoader[] skillIcons;
	public UILabel level;
	public UILabel nick;
	public UILabel heroName;
	
	public TexLoader skillIcon;
	public UILabel skillName;
	public UILabel skillLevel;
	public UILabel skillDesc;
    public void Init(MsgBattleSkillInfo info) 
    {
        var hero = BattleScene.CurrentReport.GetHero(info.Actor_info.Hero_id);
        heroThumbnail.Load(HeroThumbnailType.S.GetPath(hero));
        // With 4 slots and 2 traits, slots 0 and 1 show traits and slots 2 and 3 are hidden.
        for(int i=0; i<skillIcons.Length; ++i)
        {
        	if(i < hero.Traits.Count)
			{
				skillIcons[i].gameObject.SetActive(true);
				skillIcons[i].SetSkillIcon(hero.Traits[i]);
			} else {
				skillIcons[i].gameObject.SetActive(false);
			}
        }
        level.SetPlainNumber(hero.Level);
        nick.SetText(hero.Nick);
        heroName.SetText(hero.Name);
        
        // The skill is matched by trait Id. If no trait matches, only an error is logged and the
        // four skill widgets keep whatever they showed before.
        var skill = hero.Traits.Find(t=>t.Id == info.Actor_info.Skill_id);
        if(skill != null) {
        	skillIcon.SetSkillIcon(skill);
        	skillName.SetText(skill.Name);
        	skillLevel.SetPlainNumber(skill.Level);
        	skillDesc.SetText(skill.Desc);
        } else {
        	log.Error("No skill {0}", info.Actor_info.Skill_id);
        }
    }
}
