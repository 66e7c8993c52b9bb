/*
 * Fills one hero cell under an InfoPopup with a thumbnail and name, styled by whether the player
 * owns that card, and opens hero details when tapped.
 */
using UnityEngine;


using com.evlalix.network;

/// <summary>
/// Info popup hero cell
/// </summary>
public class InfoPopupHeroCell: valvanor.ngui.UIGridCell
{
    public valvanor.ngui.TexLoader texFace;
    public UILabel labelName;
    public UIButton heroBtn;

    InfoPopupHeroCellData data;
    MsgHero hero;

    protected override void InitCell(object val)
    {
        data = val as InfoPopupHeroCellData;
        heroBtn.SetCallback(OnHeroBtn);
        HeroMap heroes = Net.Instance.GetHeroes();

        hero = heroes.GetMyHeroByCardId(data.card_id);

        // An owned card shows the hero's name in NGUI color tags over a normal-color face.
        // Otherwise the name comes from Message.Get with the card id, in gray over a grayscale
        // face.
        if (hero != null)
        {
            labelName.SetText("[DFDFA9]{0}[-]", hero.Name);
            texFace.SetHeroThumbnail(data.card_id);
            texFace.Target.ToNormalColor();
        }
        else {
            labelName.SetText("[888888]{0}[-]", Message.Get(data.card_id)); ;
            texFace.SetHeroThumbnail(data.card_id);
            texFace.Target.ToGrayscale();
        }
    }

    void OnHeroBtn()
    {
        // Throws if no InfoPopup is found above this cell.
        GetComponentInParent<InfoPopup>().Close();
        // Open popup with full/small stats based if you have (large) or DONT have (small) the card
        if (hero != null)
        {
            HeroDetailPopup.Open(hero, false, false);
        }
        else {
            // The details popup opens only when this network request calls back.
            Net.Instance.GetHeroRating(data.card_id, res =>
            {
                HeroDetailPopup.OpenRes(res);
            });
        }
    }
}
