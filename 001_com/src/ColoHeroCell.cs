/*
 * Grid cells for the colosseum screens. ColoHeroCell shows one of the player's heroes with its
 * colosseum HP and reports taps to the enclosing ColoOptionPopup. ColoOppCell shows one opponent,
 * whose pose and arrow colour depend on whether its progress type is CLEAR.
 */
using System;
using UnityEngine;
using valvanor.ngui;

public class ColoHeroCell : UIGridCell
{
    public HeroThumbnail heroThumb;
    public UILabel selectableLable;

    public UIButton button;

    public UIProgressBar hpBar;

    MsgHero hero;

    public string HeroId {
        get { return hero.Id; }
    }

    public MsgHero Hero {
        get { return hero; }
    }

    protected override void InitCell(object val)
    {
        hero = val as MsgHero;
        heroThumb.SetHero(hero);

        // The bar shows colosseum HP against max HP. Only a hero with HP above zero gets the green
        // label and a full-colour thumbnail; at zero the thumbnail is greyed and the label is red.
        hpBar.SetValue((float)hero.Colosseum_hp, (float)hero.Hp_max);
        if (hero.Colosseum_hp > 0)
        {
            selectableLable.SetMessage("5489");
            selectableLable.color = Color.green;

            heroThumb.tex.Target.color = Color.white;
        }
        else
        {
            selectableLable.SetMessage("5492");
            selectableLable.color = Color.red;

            heroThumb.tex.Target.color = Color.grey;
        }

        button.SetCallback(OnSelectedCell);
    }

    void OnSelectedCell()
    {
        // The container popup receives this cell and handles the selection.
        GetContainer<ColoOptionPopup>().OnHeroSelected(this);
    }

    public override void SetSelected(bool sel)
    {
        base.SetSelected(sel);
        // The selectable label is hidden while the cell is selected and shown again when it is
        // deselected.
        selectableLable.SetActiveEx(!sel);
    }
}

public class ColoOppCell : UIGridCell
{
    public UILabel oppLevel;
    public UILabel oppName;
    public HeroSkeletonView skelView;

    public UISprite rightArrow;

    protected override void InitCell(object val)
    {
        ColoProgressCellData data = val as ColoProgressCellData;

        oppLevel.SetText(data.opp.Level.ToString());
        oppName.SetText(data.opp.Name);

        // The clip is chosen in the load callback, once the skeleton has loaded.
        skelView.Load(data.opp.Card_id, true, (s) =>
            {
                if (data.type.Equals(ColoProgressCell.ProgressType.CLEAR))
                {
                    s.PlayClip(AnimId.DIE, false);
                }
                else
                {
                    s.PlayClip(AnimId.IDLE);
                }
            }
        );

        // The arrow turns red for a CLEAR entry and stays white otherwise.
        rightArrow.color = data.type.Equals(ColoProgressCell.ProgressType.CLEAR) ? Color.red : Color.white;
    }
}
