/*
 * Shows and hides the skill banner for one side of the battle. SetSkill with a skill fills in the
 * title, description and hero thumbnail from the current report and plays the show clip for that
 * side; with null it plays the hide clip. Attackers use the left clips and defenders the right
 * ones, and the thumbnail and title background are flipped in opposite directions. Skip relies on
 * the side stored by the last SetSkill.
 */
using UnityEngine;

public class BattleSkillEnv : MonoBehaviour {
    public valvanor.scene.ObjSwitch fgSwitch;
    public UIPanel[] fg;
    public UIPanel bg;
    public UILabel title;
    public UILabel desc;
    public HeroThumbnail thumbnail;
    public UITexture titleBg;
    [AnimationClipListing]
    public AnimationClip showLeftClip;
    [AnimationClipListing]
    public AnimationClip showRightClip;
    [AnimationClipListing]
    public AnimationClip hideLeftClip;
    [AnimationClipListing]
    public AnimationClip hideRightClip;
    public Animation anim;

    #region Cache

    private MsgBattleSkillInfo skill;
    private bool skillPlaying;
    private BattlePartyType partyType;

    #endregion

    /// <summary>
    /// Puts the background panel on layer bg3 at a lower sorting order and render queue than the
    /// foreground panels, so the banner text draws over its backdrop.
    /// </summary>
    void Start() {
        bg.sortingOrder = 8;
        bg.sortingLayerName = "bg3";
        bg.startingRenderQueue = 3150;
        fg.ForEach(f => f.sortingOrder = 12);
        fg.ForEach(f => f.sortingLayerName = "Default");
        fg.ForEach(f => f.startingRenderQueue = 3210);
    }

    public void SetSkill(MsgBattleSkillInfo skill, BattlePartyType partyType) {
        if (anim == null) {
            anim = GetComponent<Animation>();
        }
        this.partyType = partyType;
        fgSwitch.Set(partyType);
        thumbnail.tex.Target.flip = partyType == BattlePartyType.ATTACKER ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Nothing;
        titleBg.flip = partyType == BattlePartyType.ATTACKER ? UIBasicSprite.Flip.Nothing : UIBasicSprite.Flip.Horizontally;
        if (skill != null) {
            this.skill = skill;
            // Hero info comes from CurrentReport, so the banner matches the report being played,
            // not only the top-level one.
            MsgBattleHeroInfo info = BattleScene.CurrentReport.GetBattleHeroInfo(skill.Actor_info.Hero_id);
            MsgTrait trait = info.Hero_before.GetSkill(skill.Actor_info.Skill_id);
            title.SetHeroLevelName(trait.Level, skill.Actor_info.Skill_name);
            desc.SetText("[9000ff]" + trait.Desc);
            thumbnail.SetHero(info.Hero_before);
            anim.Play(partyType == BattlePartyType.ATTACKER ? showLeftClip : showRightClip);
            skillPlaying = true;
        } else {
            anim.Play(partyType == BattlePartyType.ATTACKER ? hideLeftClip : hideRightClip);
            skillPlaying = false;
        }
    }

    /// <summary>
    /// Reflects the last SetSkill call: true after a skill was shown and false after a hide.
    /// </summary>
    public bool IsSkill() {
        return skillPlaying;
    }

    /// <summary>
    /// Uses the cached partyType to choose the hide clip, then jumps the animation forward with
    /// anim.Skip.
    /// </summary>
    public void Skip() {
        if (anim == null) {
            anim = GetComponent<Animation>();
        }
        anim.Play(partyType == BattlePartyType.ATTACKER ? hideLeftClip : hideRightClip);
        anim.Skip();
    }
}
