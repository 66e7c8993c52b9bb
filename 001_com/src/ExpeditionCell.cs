/*
 * Fills one grid cell of the expedition member list from a MsgHero: thumbnail, troop count and bar
 * from Hp against Hp_max, and a lord-name tag for comrade or rescue heroes; tapping the cell opens
 * the hero detail popup.
 */
using com.evlalix.network;
using valvanor.log;
using valvanor.ngui;
using UnityEngine;

public class ExpeditionCell : UIGridCell
{
    public HeroThumbnail thumbnail;
    public UIProgressBar troopBar;
    public UILabel lordName;
    public UILabel troopCount;

    protected override void InitCell(object val)
    {
        // The cell value must be a MsgHero; any other type gives null here and the Hp reads below
        // would throw.
        MsgHero hero = val as MsgHero;
        this.thumbnail.SetHero(hero);

        // Only a hero below full Hp gets the red color tag, e.g. 40 of 100 shows a red 40, 100 of
        // 100 plain; supportEncoding lets the label render that tag.
        string sHp = string.Format((hero.Hp < hero.Hp_max) ? "[FF0000]{0}[-]" : "{0}", hero.Hp);
        this.troopCount.supportEncoding = true;
        UILabelEx.SetText(troopCount, "{0} / {1}", sHp, hero.Hp_max);
        UIProgressBarEx.SetValue(troopBar, (float)hero.Hp, (float)hero.Hp_max);

        this.GetComponentEx<UIButton>().AddCallback(this.OnThumbnail, false);
        HeroMap heroes = Net.Instance.GetHeroes();
        if (heroes.IsComradeHero(hero.Id))
        {
            this.lordName.enabled = true;
            // An empty lord name falls back to the literal "NPC".
            string lordNameText = StringEx.IsEmpty(hero.Lord_name) ? "NPC" : hero.Lord_name;
            UILabelEx.SetText(this.lordName, "({0})", lordNameText);
        }
        else if (heroes.IsRescueHero(hero.Id))
        {
            this.lordName.enabled = true;
            UILabelEx.SetText(this.lordName, string.Format("({0})", Message.Get("3232", new object[0])));
        }
        else
        {
            this.lordName.enabled = false;
        }
    }

    private void OnThumbnail()
    {
        MsgHero hero = this.thumbnail.GetHero();
        bool bPlayer = MsgHeroEx.IsMyHero(hero);
        // The second argument is true when the hero is not one of the player's own.
        HeroDetailPopup.Open(hero, !MsgHeroEx.IsMyHero(hero), false, null);
    }
}
