/*
 * Popup for choosing one supporter hero to fill the last slot of a party. SetContents splits the
 * seeded supporters into one NPC supporter, shown in its own cell, and legion comrades. The
 * comrades appear in a grid when the lord has a family name; otherwise a skeleton animation is
 * shown instead. OnHeroSelected keeps at most one supporter toggled, within the remaining rental
 * allowance, previews it in the party view and reports it to the owning PartySelectPopup. After
 * closing, Clear and GetSelectedSupporter let the owner read the choice and drop an unconfirmed
 * preview.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using valvanor.ngui;
using com.evlalix.network;
using DaikonForge.Tween;

public class SupporterSelectPopup : PopupBase {
  const string CONFIRM_BUTTON = "confirm_btn";
  const string LEGION_BUTTON = "legion_btn";
  public HeroSelectView selectView;
  public HeroSelectCell npcCell;
  public valvanor.scene.ObjSwitch objSwitch;
  public UILabel rentCounter;
  public HeroSkeletonView skel;
  public UILabel legionName;
  public LegionEmblem emblem;
  public UIScrollView scroll;
  int rentMax;
  int rentRemain;
  SupporterSelectPopupData data;
  /// <summary>
  /// Comrade supporters keyed by hero id, rebuilt on every SetContents; used to map grid cells back
  /// to their supporter.
  /// </summary>
  Dictionary<string, MsgSupporter> comrades;
  /// <summary>
  /// The supporter with no lord id, or null when the list has none.
  /// </summary>
  MsgSupporter npcSup;

  protected override void Init(UIWindow window) {
    window.AddCallback(CONFIRM_BUTTON, Close);
    window.AddCallback(LEGION_BUTTON, OnLegionButton);
    selectView.SetSorter(HeroSelectView.GetSortItems(true, HeroSortType.Atk, HeroSortType.Hp, HeroSortType.Might));
    selectView.SetSorterCallback(OnSortter);
    // Any hero change rebuilds the whole content through OnHeroChanged.
    RegisterEvent("hero.changed", OnHeroChanged);
  }
  
  protected override void PreOpen() {
    selectView.Clear();
  }
  
  protected override void PreClose() {
  }
  
  protected override void PostOpen() {
  }
  
  protected override void SetContentsLazy() {
  }
  
  protected override void GetContents(object seed, Action callback) {
    top_info = new TopMenuInfo(Message.Get("1587"), null, null,
                               "reinforcement");
    data = seed as SupporterSelectPopupData;
    callback.Call();
  }
  
  protected override void SetContents() {
    {
      // Example: a rent limit of 5 plus 2 from VIP gives rentMax 7; with 3 already rented,
      // rentRemain is 4 and the label ends with "4 / 7".
      rentMax = Net.Instance.GetSetting().Hero_rent_limit + Net.Instance.GetVip().Additional_hero_rent;
      rentRemain = rentMax - Net.Instance.GetLord().Hero_rented_count;
      rentCounter.SetText("{0} {1} / {2}", Message.Get("2425"), rentRemain, rentMax);
    }
    {
      var supporters = data.supporters;
      // Removing the NPC supporter from the list keeps it out of the comrade grid built below.
      npcSup = supporters.Find(s => s.Lord_id == null);
      supporters.Remove(npcSup);
      
      if (npcSup != null) {
          npcCell.gameObject.SetActiveEx(true);
          npcCell.SetCell(selectView, new HeroSelectCellData(npcSup.Hero, new HeroCellFilter(HeroSelectView.AllSelectableFilter)));
      } else {
          npcCell.gameObject.SetActiveEx(false);
      }
      
      var lord = Net.Instance.GetLord();
      var isNotEmpty = lord.Family_name.IsNotEmpty();
      // Switches between the legion view and the no-legion view.
      objSwitch.Set(isNotEmpty);
      comrades = new Dictionary<string, MsgSupporter>();
      if (isNotEmpty) {
        var myLegion = Net.Instance.GetMyLegion();
        emblem.SetEmblem(myLegion);
        legionName.SetText(lord.Family_name);
        // Add throws if two supporters share a hero id.
        supporters.ForEach(sup => comrades.Add(sup.Hero.Id, sup));
        var heroDatas = supporters.ConvertAll(sup => new HeroSelectCellData(sup.Hero,
                                                                            new HeroCellFilter(ComradeSelectableFilter),
                                                                            sup.Available_in));
        var heroModel = new UIGridModel(selectView, heroDatas);
        selectView.SetHeroGrid(heroModel, new HeroCellFilter(ComradeSelectableFilter));
        selectView.heroGrid.RefreshContents();
        selectView.heroGrid.ForEach<HeroSelectCell>(cell => {
          var sup = comrades.Get(cell.Hero.Id);
          cell.additInfo.SetSupport(sup);
          var timer = sup.GetTimer();
          // Cells that can't be picked because a timer still runs are grayed out; the others get
          // normal colors and have their status panel hidden.
          if (!cell.isSelectable && timer != null) {
            cell.additInfo.bgSprite.ToGrayscale();
            cell.thumbnail.tex.Target.ToGrayscale();
          } else {
            cell.thumbnail.statusPanel.SetActiveEx(false);
            cell.additInfo.bgSprite.ToNormalColor();
            cell.thumbnail.tex.Target.ToNormalColor();
          }
          return true;
        });
      } else {
        skel.Load("CELL", true, obj => {
          // With power save on, the skeleton is posed at the "normal" clip and stopped rather than
          // played.
          if(!PrefId.SETTING_POWER_SAVE.GetBool(false)) {
            obj.PlayClip("normal");
          } else {
            obj.Sample("normal");
            obj.StopClip();
          }
        });
      }
    }
    // Set after the grid is built, so selections go to OnHeroSelected.
    selectView.selectCallback = OnHeroSelected;
    scroll.ResetPosition();
  }
  
  protected override void PostClose() {
  }
  
  public static void Open(SupporterSelectPopupData data, Action<SupporterSelectPopup> callback = null) {
    PopupManager.Open<SupporterSelectPopup>(data, callback);
  }

  public static void Open(string titleKey, string descKey, 
                          HeroPartyView partyView, IList<MsgSupporter> supporters,
                          PartySelectPopup popup, 
                          Action<SupporterSelectPopup> callback = null) {
    Open(new SupporterSelectPopupData(titleKey, descKey, partyView, supporters, popup), callback);
  }

  public void OnHeroChanged() {
    var heroMap = Net.Instance.GetHeroes();
    selectView.heroes = heroMap.GetHeroes();
    SetContents();
  }

  public void OnHeroSelected(HeroSelectCell cell) {
    // The supporter always goes into the party's last slot.
    var skelView = data.partyView.GetSkelView(data.partyView.Count-1);
    // Tapping the selected cell again deselects it: the preview is released and the popup's
    // supporter cleared.
    if (cell.toggle.value) {
      skelView.Release();
      cell.toggle.value = false;
      data.popup.SetSupporter(null);
    } else {
      // A new pick needs at least one rental left; otherwise a notice is shown and nothing
      // changes.
      if (rentRemain > 0) {
        var list = selectView.GetSelectedHeroes();
        // Untoggles the previous grid pick, or else the NPC cell, so only one supporter stays
        // selected.
        if (list.Count > 0) {
          list[0].toggle.value = false;
        } else if (npcCell.toggle.value) {
          npcCell.toggle.value = false;
        }
        cell.toggle.value = true;
        data.partyView.SetHero(cell.Hero.Card_id, data.partyView.Count-1);
        data.popup.SetSupporter(cell.Hero);
      } else {
        NoticePopup.Open(new NoticePopupData(1f, false, Message.Get("2899")));
      }
    }
  }
  
  /// <summary>
  /// A grid selection wins over the NPC cell; returns null when neither is chosen.
  /// </summary>
  internal MsgSupporter GetSelectedSupporter() {
    var hero = selectView.GetSelectedHero();
    if (hero != null) {
      return comrades.Get(hero.Id);
    } else if (npcCell.toggle.value) {
      return npcSup;
    } else {
      return null;
    }
  }

  internal bool IsOk() {
    return GetClickedButton() == CONFIRM_BUTTON;
  }

  /// <summary>
  /// The popup's supporter is always cleared; the last-slot preview is kept only if the popup
  /// closed through confirm.
  /// </summary>
  public void Clear() {
    data.popup.SetSupporter(null);
    if (GetClickedButton() != CONFIRM_BUTTON) {
      var skelView = data.partyView.GetSkelView(data.partyView.Count-1);
      skelView.Release();
    }
  }

  /// <summary>
  /// A comrade is selectable when it has no timer or its timer is over; the status is always USUAL.
  /// </summary>
  public HeroCellStatus ComradeSelectableFilter(MsgHero hero) {
    var sup = comrades.Get(hero.Id);
    var ret = sup.GetTimer();
    var isSelectable = ret != null ? ret.IsOver() : true;
    return new HeroCellStatus(isSelectable, null, HeroStatus.USUAL);
  }
  
  /// <summary>
  /// After the legion popup returns, comrades are fetched again only if the lord now has a family
  /// name. The popup is then rebuilt from the new list through RefreshSeed.
  /// </summary>
  public void OnLegionButton() {
    Net.Instance.GetMyLegion(legionInfo => {
        LegionPopup.Open(p => {
            if(Net.Instance.GetLord().Family_name.IsNotEmpty()) {
              Net.Instance.GetComradeHeroes(ExploreScene.fieldId, comradeInfo =>  {
                data.supporters = comradeInfo.Supporters;
                RefreshSeed(data);
              });
            }
          });
    });
  }

  /// <summary>
  /// Shows the might view on every grid cell, and on the NPC cell when present, only while the
  /// chosen sort is Might; other sorts get the other view.
  /// </summary>
  void OnSortter() {
    var selectData = selectView.sorter.GetSelected();
    if (selectData != null) {
      HeroStatComparer cellData = selectData.data as HeroStatComparer;
      selectView.heroGrid.ForEach<HeroSelectCell>(cell => {
        if (cellData.SortType == HeroSortType.Might) {
          cell.additInfo.SetView(true);
        } else {
          cell.additInfo.SetView(false);
        }
        return true;
      });
      if (npcSup != null) {
        if (cellData.SortType == HeroSortType.Might) {
          npcCell.additInfo.SetView(true);
        } else {
          npcCell.additInfo.SetView(false);
        }
      }
    }
  }
  protected override void OnFocusImpl(bool focus, object triggerObj) {
  }
  public override TopMenu.UI_MODE GetUiMode() {
    return TopMenu.UI_MODE.BACK_BUTTON;
  }
}
#region Data
/// <summary>
/// Seed for the popup: the party view whose last slot gets the supporter, the supporter list and
/// the PartySelectPopup told of each choice. OnLegionButton replaces the list when legion comrades
/// are refetched.
/// </summary>
public class SupporterSelectPopupData {
  public readonly string titleKey;
  public readonly string descKey;
  public HeroPartyView partyView;
  public IList<MsgSupporter> supporters;
  public PartySelectPopup popup;

  public SupporterSelectPopupData(string titleKey, string descKey, 
                                  HeroPartyView partyView, IList<MsgSupporter> supporters,
                                  PartySelectPopup popup) {
    this.titleKey = titleKey;
    this.descKey = descKey;
    this.partyView = partyView;
    this.supporters = supporters;
    this.popup = popup;
  }
}
#endregion Data
