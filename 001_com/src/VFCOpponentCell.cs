/*
 * A grid cell for one opponent in the battle list. InitCell fills in the name, family name, score,
 * league icon and hero thumbnail from the opponent record, and turns the button off once that
 * opponent has been attacked. Pressing the button fetches the battle index and takes the morale
 * cost from the difficulty selected in the enclosing VFCPopup. It then asks for confirmation,
 * opens the attack deck screen, and sends the chosen heroes, slots and tactics to the server. When
 * the battle scene finishes, it reopens VFCPopup and raises "vfc.changed" so that listeners
 * reload.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using valvanor.ngui;
using valvanor.scene;
using com.evlalix.network;

public class VFCOpponentCell : UIGridCell
{
    public UIButton button;
    public TexLoader thumbnail;
    public UILabel name;
    public UILabel legionName;
    public UILabel rating;
    public ObjSwitch stamp;

    public TexLoader leagueIcon;
    
    /// <summary>
    /// Set by InitCell and read later by the callbacks inside OnButton, so an attack targets the
    /// opponent this cell was last bound to.
    /// </summary>
    private MsgVfcOppInfo hero;
    protected override void InitCell(object val)
    {
        // The as cast gives null for any other type, so the grid must supply MsgVfcOppInfo
        // records.
        hero = val as MsgVfcOppInfo;

        name.SetText(hero.Lord_simple.Name);
        legionName.SetText(hero.Lord_simple.Family_name);
        rating.SetPlainNumber(hero.Ranking_info.Score);
        leagueIcon.SetLeagueIcon(ArenaBattlePopup.GetLeague(hero.Ranking_info.League).Type_league);

        button.SetCallback(OnButton);

        // The stamp appears only for attacked opponents, and Is_win picks its state. The same
        // opponents get a disabled button, so they cannot be chosen again from this cell.
        stamp.SetActiveEx(hero.Is_attack);
        stamp.Set(hero.Is_win);
        button.SetButtonActive(!hero.Is_attack, true);

        if (thumbnail != null)
        {
            try
            {
                // The id is split on dots and the second part is used, so "a.b.c" gives "b". An id
                // with no dot, or a null id, throws, and the catch falls back to the default
                // thumbnail.
                string heroId = hero.Lord_simple.Head_hero_id.Split(new char[]{ '.' })[1];
                thumbnail.SetHeroThumbnail(heroId);
            }
            catch (Exception)
            {
                thumbnail.SetDefaultThumb();
            }          
        }

    }

    void OnButton()
    {
        Net.Instance.GetVFCIndex(index =>
        {
            // The cell must sit inside a VFCPopup. The selected title is compared with the
            // localized texts for 8051 and 8052, and any other title takes the hard cost.
            string diffcultyTag = GetContainer<VFCPopup>().difficulty.GetSelected().title;
            int need_morale = 0;
            if (diffcultyTag == Message.Get("8051"))
            {
                need_morale = index.Morale_cost_easy;
            }
            else if (diffcultyTag == Message.Get("8052"))
            {
                need_morale = index.Morale_cost_normal;
            }
            else
            {
                need_morale = index.Morale_cost_hard;
            }

            ConfirmPopup.OpenMessage("6179", Message.Get("8212", new[] { need_morale.ToString() }),
                "OK",
                popup =>
                {
                    if (popup.IsOk())
                    {
                        // 코스트 검사 추가
                        if(Net.Instance.CheckResourceEnough(need_morale, NavigatorCondiType.MORALE))
                        {
                            // Main and extra defence heroes are merged into one opponent list,
                            // main heroes first.
                            var oppHeroList = new List<MsgHero>();
                            
                            oppHeroList.AddRange(hero.Defence_info.Heroes);
                            oppHeroList.AddRange(hero.Defence_info.Extra_heroes);
                            AttackPopupData data = new AttackPopupData(AttackPopup.DECK.E_DECK_VFC, "VFC",
                                Net.Instance.GetLord().Name,
                                Net.Instance.GetLord().Family_name,
                                oppHeroList,
                                Net.Instance.GetHeroes().GetHeroes().ConvertAll(h => h),
                                null,
                                false, new HeroCellFilter(HeroSelectView.DefaultSelectableFilter),
                                8, false);

                            AttackPopup.Open(data, res =>
                            {
                                MsgVfcBattleRequest request = new MsgVfcBattleRequest();

                                request.Opp_lord_id = hero.Lord_simple.Id;
                                request.Hero_ids = res.GetHeroIds();
                                request.Slot_ids = res.GetSlotIndex();
                                request.Spell_types = res.vfcTactics.GetTacticData().ConvertAll(h => h.Spell_id);
                            
                                // The extra hero and extra slot lists are always sent empty, so
                                // only the main selection reaches the server.
                                request.Extra_hero_ids = new List<string>();
                                request.Extra_slot_ids = new List<int>();

                                Net.Instance.AttackVFC(request, response =>
                                {
                                    var destinationAssetsType = "colosseum";

                                    // The attack screen is closed before the battle scene loads.
                                    res.Close();
                                    BattleScene.Load(response.Battle_id, response.Report, "colosseum", destinationAssetsType, () =>
                                    {
                                        // This runs after the battle scene returns. Opening
                                        // VFCPopup again and raising the event lets an open
                                        // VFCPopup reload its index.
                                        VFCPopup.Open();
                                        EventComponent.SendEvent("vfc.changed", null);
                                    });
                                });
                            });
                        }
                        
                    }
                });
        }, null);
    }

    public override void SetSelected(bool sel)
    {
        base.SetSelected(sel);
    }
}
