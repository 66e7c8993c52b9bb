/*
 * A grid cell that shows one hero thumbnail. InitCell expects a MsgHero, and SetSelected only
 * defers to the base class.
 */
using valvanor.ngui;

public class VFCSquadCell : UIGridCell 
{
    public HeroThumbnail heroThumb;

    private MsgHero hero;

    protected override void InitCell(object val)
    {
        hero = val as MsgHero;

        heroThumb.SetHero(hero, false);
    }

    public override void SetSelected(bool sel)
    {
        base.SetSelected(sel);
    }
}
