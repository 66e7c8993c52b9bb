/*
 * Grid cell that shows a hero's thumbnail, using the grade string derived from its card id, and
 * clears the grade view.
 */
using valvanor.ngui;

public class DenPopupHeroCell : UIGridCell {
    public HeroThumbnail thumb;
    public HeroGradeView view;
    
    MsgHero hero;
    string cardId;
    protected override void InitCell(object val) {
        hero = val as MsgHero;
        cardId = hero.Card_id;

        string grade = HeroGrade.GetGradeString(cardId);
        thumb.SetThumbnail(cardId, grade);
        view.Clear();
    }
}
