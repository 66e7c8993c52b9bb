/*
 * Grid cell showing a hero thumbnail and localized name for a string id; ids containing "npc" get
 * no grade.
 */
using valvanor.ngui;

public class ReplayHeroCell : UIGridCell
{
    public HeroThumbnail thumb;
    public UILabel heroName;

    protected override void InitCell (object val)
    {
        string id = val as string;
        string grade = HeroGrade.GetGradeString (id);
        thumb.SetThumbnail (id, id.Contains("npc") ? null : grade);
        heroName.SetText (Message.Get(id));
    }
}
