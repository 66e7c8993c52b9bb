/*
 * Toggles an info bubble for a battle thumbnail. Selecting the hero already shown hides the
 * bubble. Any other selection fills in the name, grade, active skill icon and text, and unit icon
 * and name, then moves the bubble to line up with the thumbnail.
 */
using UnityEngine;

public class BattleHeroInfoBubble : MonoBehaviour {
    public UILabel heroInfo;
    public HeroGradeView gradeView;
    
    public valvanor.ngui.TexLoader skillIcon;
    public UILabel skillDesc;

    public valvanor.ngui.TexLoader unitIcon;
    public UILabel unitName;
    
    MsgHero hero;
    
    public void Init(BattleThumbnail heroUi, BattlePartyType battleType) {        
        // The hero is compared by reference, so the bubble only closes when the same hero object
        // is selected again while it is visible.
        if (gameObject.activeSelf && hero == heroUi.Hero.Hero_before) {
            gameObject.SetActive(false);
        } else {
            gameObject.SetActive(true);
            this.hero = heroUi.Hero.Hero_before;
            // Hero info
            heroInfo.SetText(hero.Name);
            gradeView.SetGrade(hero.Grade);
            // Skill
            MsgTrait skill = hero.GetActiveSkill();
            skillIcon.SetSkillIcon(skill);
            // A hero without an active skill gets a null description, but the unit is used without
            // a null check, so a unit must exist.
            skillDesc.SetText(skill != null ? skill.Desc : null);
            // Unit Info
            MsgUnit unit = hero.GetUnit();
            unitIcon.SetUnitIcon(unit);
            unitName.SetText(unit.Name);
            // Place bubble
            var pos = transform.position;
            pos.x = heroUi.transform.position.x;
            if (battleType == BattlePartyType.DEFENSE) {
                // On the defense side the bubble also moves 500 units along its own local x axis.
                // TransformVector turns that into world space, so the bubble's scale and rotation
                // change the actual distance.
                pos += transform.TransformVector(-500,0,0);
            }
            transform.position = pos;
        }
    }
}
