/*
 * Grid cell that shows a hero's thumbnail texture, tinted red when the hero's HP is zero or below
 * and white otherwise.
 */
using UnityEngine;
using valvanor.ngui;

public class TexThumbnailCell : UIGridCell
{
    public TexLoader tex;

    protected override void InitCell(object val)
    {
        MsgHero hero = val as MsgHero;
        tex.SetHeroThumbnail(hero);
        if(hero.GetHp() <= 0)
        {
            tex.Target.color = Color.red;
        }
        else
        {
            tex.Target.color = Color.white;
        }
    }
}
