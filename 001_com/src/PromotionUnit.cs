/*
 * Panel for one unit in a promotion view: icon, name and supply cost. It also shows which unit
 * types the hero's type beats and loses to, with the unit's damage and defense bonus texts.
 */
using UnityEngine;

public class PromotionUnit : MonoBehaviour 
{
    public HeroUnitIcon icon;

    public UILabel unitName;
    public UILabel atk;
    public UILabel atkBonus;
    public UILabel hp;
    public UILabel hpBonus;
    
    public UILabel consumeCount;

    public UISprite attackUnitIcon;
    public UISprite defenseUnitIcon;
    public UILabel attackBonus;
    public UILabel defenseBonus;

	internal void Init(MsgHero hero, MsgUnit unit)
    {
        icon.SetIcon(unit);
        unitName.SetText(unit.Name);
        consumeCount.SetPlainNumber(unit.Supply_cost);

        // The attack icon is the type this hero's type beats and the defense icon the type that
        // beats it; a melee hero shows range and mage.
        attackUnitIcon.spriteName = hero.GetUnitType().GetAdvantage().GetSpriteName();
        defenseUnitIcon.spriteName = hero.GetUnitType().GetDisadvantage().GetSpriteName();
        attackBonus.SetText("{0}{1}", Message.Get("STATE_DAMAGE"), unit.Advantage_desc);
        defenseBonus.SetText("{0}{1}", Message.Get("STATE_DEFENSE"), unit.Resist_desc);
    }
}
