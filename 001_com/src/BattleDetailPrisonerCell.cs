/*
 * Fills one grid cell of the prisoner tab: the captured hero and its capturer side by side, with
 * description and title text chosen by whose hero was taken.
 */
using valvanor.ngui;
using UnityEngine;

public class BattleDetailPrisonerCell : UIGridCell
{
    public HeroThumbnail prisonerThumbnail;
    public HeroThumbnail capturerThumbnail;

    public UILabel title;
    public UILabel desc;
    public TexLoader bg;

    protected override void InitCell(object val)
    {
        PvPDetailPrisonerCellData data = val as PvPDetailPrisonerCellData;
        MsgBattlePrisoner prisoner = data.GetPrisoner();
        MsgHero capturer = data.GetCapturer();

        prisonerThumbnail.SetHero(prisoner);
        capturerThumbnail.SetHero(capturer, false);

        if (data.report.IsOurHero(prisoner.Hero_id))
        {
            GameEx.SetMessages(desc,"1726", "2307", "2336");
        }
        else
        {
            GameEx.SetMessage(desc, "1292");
        }

        // A prisoner found among the report's heroes gets the battle title and background; any
        // other prisoner gets the city ones.
        if (data.report.GetHero(prisoner.Hero_id) != null)
        {
            GameEx.SetMessage(title, "2818");
            bg.SetPrisonBg("battle");
        }
        else
        {
            GameEx.SetMessage(title, "2819");
            bg.SetPrisonBg("city");
        }
    }
}
