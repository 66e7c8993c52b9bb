/*
 * Grid cell for one world boss part: it shows the part's first hero and HP bar, and on click makes
 * WorldBossPopup switch to this part.
 */
using UnityEngine;
using valvanor.ngui;

public class WorldBossPartCell : UIGridCell
{
    public HeroThumbnail thumbnail;
    public UIProgressBar hpBar;

    private MsgWorldBossPart part;

    protected override void InitCell(object val)
    {
        part = val as MsgWorldBossPart;
        // The part must have at least one hero, since Heroes[0] is read.
        thumbnail.SetHero(part.Heroes[0]);
        hpBar.SetValue((float)part.GetHp(), (float)part.GetMaxHp());
    }

    [valvanor.type.NoObfuscate]
    public void OnClick()
    {
        GetContainer<WorldBossPopup>().SetPart(part);
        SetSelected(true);
    }
}
