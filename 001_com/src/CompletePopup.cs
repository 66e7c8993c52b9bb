/*
 * Shows a series of completion results, one at a time, in a single popup window. The static Open
 * helpers wrap one or more CompletePopupData entries and pass them to PopupManager as the seed.
 * GetContents keeps that sequence, SetContents copies it into a queue, and NextItem dequeues one
 * entry, picks its panel by type, fills it through a per-type setter and plays the type's sound.
 * Each press of a close button calls NextItem again, and the window closes once the queue is
 * empty. Develop entries also run a progress animation, which can start only after PostOpen has
 * set the opened flag.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using com.evlalix.network;
using com.evlalix.effect;

using valvanor.ngui;
using valvanor.scene;
using valvanor.util;

/// <summary>
/// Init registers the close buttons on the UIWindow that this attribute requires.
/// </summary>
[RequireComponent(typeof(UIWindow))]
public class CompletePopup : PopupBase {
  /// <summary>
  /// Entries not yet shown. NextItem consumes it, and CheckBtn tests whether it is empty to learn
  /// if the current entry is the last one.
  /// </summary>
  public Queue<CompletePopupData> items;
  /// <summary>
  /// Seed sequence stored by GetContents and kept only until SetContents copies it into the queue.
  /// </summary>
  IEnumerable<CompletePopupData> item;
  /// <summary>
  /// Entry currently on screen; RequestClose, BeginAnim, PlayAudio and ResultEnd all read it, so it
  /// must be set by NextItem before any of them runs.
  /// </summary>
  CompletePopupData data;
  /// <summary>
  /// False from PreOpen until PostOpen; NextItem uses it to decide whether a Develop animation can
  /// start at once or must wait for PostOpen.
  /// </summary>
  bool opened;

  /// <summary>
  /// objSwitch is set to the entry type to choose the content panel; objSwitchWindow ("L" or "S")
  /// and objSwitchBtn ("ok_2", "ok" or "use") choose the window and button variants.
  /// </summary>
  public ObjSwitch objSwitch;
  public ObjSwitch objSwitchWindow;
  public ObjSwitch objSwitchBtn;
  public Animation completeAnim;
  public UILabel labelTitle;
  public UILabel labelText;

  public DevProgressAnim anim;
  public SpineView building;
  public UILabel labelDesc;

  public Animation rewardAnim;
  public UILabel labelDesc2;
  public UILabel labelFood;
  public UILabel labelGold;
  public UITexture iconFood;
  public UITexture iconGold;

  public Animation rewardAnim_troop;
  public UILabel labelDesc_troop;
  public UILabel labelRewardCnt_troop;

  public UILabel labelDesc_lab;
  public TexLoader itemTex_lab;

  public UISprite itemSpr_stamp;
  public UILabel labelDesc_stamp;
  public UILabel labelStat_stamp;
  public UILabel labelAtk_stamp;
  public UILabel labelDef_stamp;
  public UILabel labelSkill_stamp;

  public RewardItem reward_item;
  public UILabel labelMessage;

  //camp
  public EquipmentIcon equipIcon;
  public UILabel labelName_equip;

  public TexLoader gemIcon;
  public UILabel labelName_gem;
  public UILabel labelLv_gem;
  public UILabel labelDesc_gem;

  public HeroThumbnail hero;
  public UILabel targetLevel;
  public HeroGradeView targetSkul;
  public UILabel targetEffect1;
  public UILabel targetEffect2;

  public HeroThumbnail headhero;
  public UILabel labelHeadhero;

  public NumberCounterLong numFame;

  public UILabel labelEffectTitle;
  public UILabel labelEffect;
  public UIButton btnUse;
  public ParticleLoader particle;

  /// <summary>
  /// Both the standard close button and the one named "button" go to RequestClose, so pressing
  /// either advances to the next entry instead of closing directly.
  /// </summary>
  protected override void Init(UIWindow window) {
    Window.AddCallback(BTN_CLOSE, RequestClose);
    Window.AddCallback("button", RequestClose);
    btnUse.SetCallback(OnUse);
  }
  /// <summary>
  /// Clearing opened here makes a Develop entry set during opening wait for PostOpen; the particle
  /// from a previous showing is stopped.
  /// </summary>
  protected override void PreOpen() {
    opened = false;
    particle.Stop();
  }
  protected override void PreClose() {
  }
  /// <summary>
  /// Sets opened before BeginAnim so that any Develop entry queued after this point starts its
  /// animation immediately from NextItem.
  /// </summary>
  protected override void PostOpen() {
    opened = true;
    BeginAnim();
  }
  protected override void SetContentsLazy() { }
  protected override void PostClose() {
  }
  /// <summary>
  /// The sound key is the type name with a prefix, e.g. CompleteType.Gain plays
  /// "CompletePopup.Gain".
  /// </summary>
  protected override void PlayAudio() {
    Singleton<AudioTable>.Instance.Play("CompletePopup." + data.type.ToString());
  }

  /// <summary>
  /// The seed is read with an as-cast, so a seed of any other type leaves item null; the callback
  /// tells the popup system that contents are ready.
  /// </summary>
  protected override void GetContents(object seed, Action callback) {
    this.item = seed as IEnumerable<CompletePopupData>;
    labelTitle.transform.SetLocalScale(new Vector3(1f, 1f, 1f), 1f);

    callback();
  }

  void PlayEffect() {
    particle.PlayUI();
  }

  /// <summary>
  /// Copying into a fresh queue lets the popup consume entries while the seed stays untouched; the
  /// first entry is shown at once.
  /// </summary>
  protected override void SetContents() {
    items = new Queue<CompletePopupData>(item);
    NextItem();
	}

  /// <summary>
  /// Each call resets the title to message "946", the window to "L" and the button to "ok_2";
  /// several type branches then override these. An empty queue closes the popup instead.
  /// </summary>
  protected  void NextItem() {
    if (items.NotEmpty()) {
      data = items.Dequeue();

      // The develop progress animation has to be initialised before it starts. BeginAnim starts it
      // from PostOpen, or right away once the popup is already open.
      if (data.type == CompleteType.Develop) {
        anim.Init(data.data);
        if (opened) {
          BeginAnim();
        }
      }
      // Rewinding restarts the intro animation for every entry; UseItem entries skip both the
      // animation and the particle effect played at its end.
      completeAnim.Rewind();
      if (data.type != CompleteType.UseItem) {
			completeAnim.PlayEx(_ => {
	        PlayEffect();
			});
      }

      labelTitle.SetMessage("946");

      // The Gain branch may switch this again to CompleteType.Fame.
      objSwitch.Set(data.type);
      objSwitchWindow.Set("L");
	    objSwitchBtn.Set("ok_2");

	    switch (data.type) {
        case CompleteType.Gain:
          SetRewardGain();
          break;

        case CompleteType.Gem:
          labelTitle.SetText("GET".Get());
          // When the entry carries no message, the text for key "2829" is shown.
          MsgGem gem = data.obj as MsgGem;
          reward_item.SetGem(gem);
          if (data.message == null) {
            labelMessage.SetText("2829".Get());
          }else {
            labelMessage.SetText(data.message);
          }
          break;

        case CompleteType.Develop:
          SetDevelop();
          break;

        case CompleteType.Mission:
          SetMission();
          break;

        case CompleteType.Troop:
          labelDesc_troop.SetText("HERO_DRAFT_COMPLETE".Get());
          // The count uses thousands separators, e.g. iValue 12345 shows "+ 12,345".
          labelRewardCnt_troop.SetText("+ {0:N0}", data.iValue);

          rewardAnim_troop.PlayEx(p2 => {
          });
          break;

        case CompleteType.Research:
          SetResearch();
          break;

        case CompleteType.Stamp:
          labelTitle.SetText("{0}!!", "SUCCESS".Get());
          MsgUnit unit = data.obj as MsgUnit;

          // Attack and HP come from the first Level_info entry; the sprite name is the lowercased
          // Unit_id.
          labelStat_stamp.SetText("ATK  [FFFF00]{0}[-]       HP  [FFFF00]{1}[-]       COST  [FFFF00]{2}[-]", unit.Level_info[0].Atk, unit.Level_info[0].Hp, unit.Supply_cost);
          labelAtk_stamp.SetText("Advantage [FFFF00]{0}[-]", unit.Advantage_desc);
          labelDef_stamp.SetText("Resist [FFFF00]{0}[-]", unit.Resist_desc);
          labelSkill_stamp.SetText(unit.Option_desc);
          labelDesc_stamp.SetText("{0} {1}", unit.Name, "1932".Get());
          itemSpr_stamp.spriteName = unit.Unit_id.ToLower();
          break;

        case CompleteType.Reward:
          SetReward();
          break;

        case CompleteType.UseItem:
          SetUseItem();
          break;

        case CompleteType.EquipEnchant:
        case CompleteType.EquipEvolve:
        case CompleteType.EquipRefinement:
          SetEquip();
          break;

        case CompleteType.EquipGem:
          SetEquipGem();
          break;

        case CompleteType.VillainUpgrade:
          labelTitle.SetText("{0}!!", "SUCCESS".Get());
          // The thumbnail shows the lord's head hero, while title, grade and effect lines come
          // from the upgraded MsgHeroVillain.
          hero.SetHero(Net.Instance.GetLord().Head_hero_id);

          MsgHeroVillain after = data.obj as MsgHeroVillain;
          targetLevel.SetText("{0}", after.Title);
          targetSkul.SetGrade(after.Card_grade);
          targetEffect1.SetText("{0}", "2071".Get(after.Additional_stat));
          targetEffect2.SetText("{0}", "2743".Get(after.Acquired_sp));
          break;

        case CompleteType.Train:
          GrowPopupData res = data.obj as GrowPopupData;
          SetTrain(res);
          break;

        case CompleteType.Skill:
          // Uses the small window; the message formats key "8054" with the trait name and level.
          labelTitle.SetText("LEVEL UP");
          objSwitchWindow.Set("S");
          objSwitchBtn.Set("ok");
          MsgTrait trait = data.obj as MsgTrait;

          reward_item.image.SetSkillIcon(trait);
          reward_item.name.SetText(trait.Name);
          labelMessage.SetText("8054".Get(), trait.Name, trait.Level);
          break;
      }

      PlayAudio();
    } else {
      Close();
    }
  }

  /// <summary>
  /// Builds a multiline message comparing the hero before and after training. It starts with the
  /// EXP gain and adds a skill point line when Levelup_event_count grew. When the level cap is 100
  /// both before and after, it reports stat bonus growth; otherwise it reports a cap rise or a
  /// level change.
  /// </summary>
  void SetTrain(GrowPopupData res) {
    objSwitchWindow.Set("S");
    objSwitchBtn.Set("ok");
    labelTitle.SetText("EXP");
    HeroMap heroes = Net.Instance.GetHeroes();

    MsgHero before = res.before;
    MsgHero after = res.after;
    string msg = null;
    msg = $"[DFE6B0]EXP[-]  +{res.add_exp:N0}  [DFE6B0]{"GET".Get()}[-]";

    // E.g. before 3 and after 5 gives a line reporting 2 skill points.
    var calc = after.Levelup_event_count - before.Levelup_event_count;
    if (calc > 0) {
      msg = $"{msg}\n{"SKILL_POINT".Get()}  {calc} {"GET".Get()} ";
    }

    if (after.Level_max == before.Level_max && after.Level_max == 100) {
      int old_pow, new_pow, old_int, new_int, old_lds, new_lds;
      int bonus = 0;

      MsgSetting setting = Net.Instance.GetSetting();
      // Takes the Bonus of the last Pil_bonus entry whose Grade matches the hero's new grade;
      // stays 0 when none matches.
      foreach (var item in setting.Pil_bonus) {
        if (item.Grade == after.Grade) {
          bonus = item.Bonus;
        }
      }

      new_pow = after.Pow_bonus;
      new_int = after.Intel_bonus;
      new_lds = after.Lds_bonus;

      // The grade bonus is removed from each stat whose flag is set, on both sides. E.g. after
      // Pow_bonus 30 with Has_P and bonus 10 counts as 20; against a before value of 15 without
      // Has_P, the gain is 5.
      if (after.Has_P) {
        new_pow = after.Pow_bonus - bonus;
      }

      if (after.Has_I) {
        new_int = after.Intel_bonus - bonus;
      }

      if (after.Has_L) {
        new_lds = after.Lds_bonus - bonus;
      }

      old_pow = before.Pow_bonus;
      old_int = before.Intel_bonus;
      old_lds = before.Lds_bonus;

      if (before.Has_P) {
        old_pow = before.Pow_bonus - bonus;
      }

      if (before.Has_I) {
        old_int = before.Intel_bonus - bonus;
      }

      if (before.Has_L) {
        old_lds = before.Lds_bonus - bonus;
      }

      int pow = new_pow - old_pow;
      int inte = new_int - old_int;
      int lds = new_lds - old_lds;

      // Only the first positive difference, checked in the order pow, int, lds, is reported.
      if (pow > 0) {
        msg = $"{msg}\n{"NO_MORE_LEVELUP".Get()}\n{"VIT"}{pow}{"UP".Get()}";
      } else if (inte > 0) {
        msg = $"{msg}\n{"NO_MORE_LEVELUP".Get()}\n{"INT"}{inte}{"UP".Get()}";
      } else if (lds > 0) {
        msg = $"{msg}\n{"NO_MORE_LEVELUP".Get()}\n{"POW"}{lds}{"UP".Get()}";
      }
    }else { 
      // A raised level cap takes precedence over a plain level change; if neither happened, only
      // the EXP lines remain.
      if (res.level_max_up > 0) {
        msg = string.Format("{0}\n{1}\n{2}", msg, $"MAX Lv.{before.Level_max} ▶ MAX Lv.{after.Level_max}", "LIMIT_UP".Get());
      }else if (before.Level != after.Level) {
        msg = string.Format("{0}\n{1}\n{2}", msg, "Lv.{0} ▶ [DFAB0F]Lv.{1}[-]".Get(before.Level, after.Level), "GROW".Get());
      }
    }

    labelText.SetText(msg);
  }

  void SetFame(MsgRewardGain gain) {
    var hero = Net.Instance.GetHeroes().GetHero(Net.Instance.GetLord().Head_hero_id);
    headhero.SetHero(hero);
    labelHeadhero.SetText("Lv.{0} / {1}  {2}  {3}", hero.Level, hero.Level_max, hero.Nick, hero.Name);
    // The fame counter runs from 0 up to the gained amount.
    numFame.Begin(0, gain.Amount);
  }

  void SetResearch() {
    labelTitle.SetMessage("1275");
    labelEffectTitle.SetMessage("1122");
    MsgResearch research = data.obj as MsgResearch;
    // Shows the next level (Level + 1), or "Max" when Is_max is true.
    int calc = research.Level + 1;
    itemTex_lab.SetResearchIcon(research);
    labelDesc_lab.SetText("[00ff00]({0} {1})[-] {2}", "LEVEL".Get(), (research.Is_max == true ? "Max" : calc.ToString()), research.Name);

    // Each ':'-separated part of Desc goes on its own line, e.g. "A:B" becomes "A\nB"; no newline
    // is added while tmp is still empty.
    var array = research.Desc.Split(':');
    string tmp = string.Empty;
    foreach (string str in array) {
      if (tmp.IsNotEmpty()) {
        tmp += "\n";
      }
      tmp += str;
    }
    labelEffect.SetText(tmp);
  }

  void SetDevelop() {
    // The building type is parsed from the current building's Type_building string, and its
    // display data is looked up through Net.
    BuildingId btype = EnumClass<BuildingId>.Parse(data.data.cur.Type_building);
    MsgBuilding bb = Net.Instance.GetBuilding(btype);
    labelTitle.SetText("{0} {1}", bb.Name, "1613".Get());


    labelEffectTitle.SetMessage("1357");
    // Walls are drawn at scale 0.2, every other building at 0.9.
    if (BuildingId.WALL == btype) {
      building.gameObject.transform.SetLocalScaleX(0.2f);
      building.gameObject.transform.SetLocalScaleY(0.2f);
    }else {
      building.gameObject.transform.SetLocalScaleX(0.9f);
      building.gameObject.transform.SetLocalScaleY(0.9f);
    }
    building.SetBuilding(btype);

    string developTxt = bb.Desc_develop;
    developTxt += "\n";

    // Effect text is the develop description, then present → next, with the next value in green.
    labelEffect.SetText("{0}{1} → [00ff00]{2}[-]\n\n", developTxt, bb.Desc_present, bb.Desc_next);
  }

  /// <summary>
  /// FAME rewards switch to the Fame panel and show the head hero with a counter. Other rewards
  /// show the item, and CARD, EQUIP, GEM or ITEM rewards whose payload field is null get the
  /// PRESENT_SEND text instead of the name. An entry message overrides either text.
  /// </summary>
  void SetRewardGain() {
    labelTitle.SetText("1129".Get());
    objSwitchWindow.Set("S");

    MsgRewardGain gain = data.obj as MsgRewardGain;
    if (gain.Type_reward == "FAME") {
      objSwitch.Set(CompleteType.Fame);
      SetFame(gain);
    } else {
      reward_item.SetRewardGain(gain);
      var desc = gain.Name.Get();

      // Present Send
      if (gain.Pick_result == null && gain.Type_reward == "CARD") {
        desc = string.Format("PRESENT_SEND".Get());
      }
      else if (gain.Equip == null && gain.Type_reward == "EQUIP") {
        desc = string.Format("PRESENT_SEND".Get());
      }
      else if (gain.Gem == null && gain.Type_reward == "GEM") {
        desc = string.Format("PRESENT_SEND".Get());
      }
      else if (gain.Item == null && gain.Type_reward == "ITEM") {
        desc = string.Format("PRESENT_SEND".Get());
      }

      if (data.message == null) {
        labelMessage.SetText(desc);
      } else {
        labelMessage.SetText(data.message);
      }
    }
    // Runs for every gain; it can switch the button to "use" only for the last entry.
    CheckBtn(gain.Item);
  }

  /// <summary>
  /// Without obj, the reward comes from rewardType and rewardValue and the default text "2829" is
  /// shown. With a MsgReward, its name is shown. In both cases, an entry message replaces the text.
  /// </summary>
  void SetReward() {
    objSwitchWindow.Set("S");
    objSwitchBtn.Set("ok");

    labelTitle.SetText("1129".Get());
    if (data.obj == null) {
      reward_item.SetReward(data.rewardType, data.rewardValue);
    }else {
      MsgReward reward = data.obj as MsgReward;
      reward_item.SetReward(reward);
      labelMessage.SetText(reward.Name);
    }

    if (data.message == null) {
      if (data.obj == null) {
        labelMessage.SetText("2829".Get());
      }
    } else {
      labelMessage.SetText(data.message);
    }
  }

  void SetUseItem() {
    objSwitchWindow.Set("S");
    objSwitchBtn.Set("ok");
    labelTitle.SetText("ITEM_USE".Get());

    MsgItem item = data.obj as MsgItem;
    reward_item.SetItem(item);

    labelMessage.SetText(item.Desc);
  }

  /// <summary>
  /// Hides both icons, then picks the animation: gold and food both above 0 plays
  /// "mission_complete", food only plays "mission_food", and anything else plays "mission_gold".
  /// E.g. 0 gold and 0 food still plays "mission_gold" showing "x 0".
  /// </summary>
  void SetMission() {
    objSwitchWindow.Set("S");
    objSwitchBtn.Set("ok");

    iconGold.SetActiveEx(false);
    iconFood.SetActiveEx(false);

    labelDesc2.SetText("HERO_MISSION_COMPLETE".Get());
    if(data.iGold > 0 && data.iFood > 0) {
      labelGold.SetText("x {0:N0}", data.iGold);
      labelFood.SetText("x {0:N0}", data.iFood);

      rewardAnim.PlayEx("mission_complete", p2 => {
      });
    }else if (data.iFood > 0) {
      labelFood.SetText("x {0:N0}", data.iFood);

      rewardAnim.PlayEx("mission_food", p2 => {
      });
    }else {
      labelGold.SetText("x {0:N0}", data.iGold);

      rewardAnim.PlayEx("mission_gold", p2 => {
      });
    }
  }

  /// <summary>
  /// Enchant shows before → after values for each stat that was positive before. Evolve and
  /// refinement list current positive stats and then each option description. pre_obj is read only
  /// in the enchant branch.
  /// </summary>
  void SetEquip() {
    MsgEquip equip = data.obj as MsgEquip;
    MsgEquip before = data.pre_obj as MsgEquip;
    equipIcon.Init(equip);
    labelName_equip.SetText("{0} {1}({2})", equip.Prefix, equip.Name, equip.Grade.Get());
    labelEffectTitle.SetText(string.Empty);

    if (data.type == CompleteType.EquipEnchant) {
      labelTitle.SetText("{0} {1}", "1210".Get(), "SUCCESS".Get());

      string txt = string.Format("{0} {1}", "REINFORCEMENT".Get(), "SUCCESS".Get());
      // E.g. before Lds_bonus 5 and after 8 gives "VIT +5 → VIT+8". txt starts non-empty here, so
      // each stat line begins with a newline.
      if (before.Lds_bonus > 0) {
        if (txt.IsNotEmpty()) {
          txt += "\n";
        }
        txt += $"[B7E360]VIT[-] +{before.Lds_bonus} → [B7E360]VIT[-][00ff00]+{equip.Lds_bonus}[-]";
      }
      if (before.Int_bonus > 0) {
        if (txt.IsNotEmpty()) {
          txt += "\n";
        }
        txt += $"[B7E360]INT[-] +{before.Int_bonus} → [B7E360]INT[-][00ff00]+{equip.Int_bonus}[-]";
      }

      if (before.Pow_bonus > 0) {
        if (txt.IsNotEmpty()) {
          txt += "\n";
        }
        txt += $"[B7E360]POW[-] +{before.Pow_bonus} → [B7E360]POW[-][00ff00]+{equip.Pow_bonus}[-]";
      }

      labelEffect.SetText(txt);
    } else {
      if (data.type == CompleteType.EquipRefinement) {
        labelTitle.SetText("{0} {1}", "2087".Get(), "SUCCESS".Get());
      } else {
        labelTitle.SetText("{0} {1}", "EVOLUTION".Get(), "SUCCESS".Get());
      }

      string txt = string.Empty;
      if (equip.Lds_bonus > 0) {
        txt = $"[B7E360]VIT[-] + {equip.Lds_bonus}";
      }
      if (equip.Int_bonus > 0) {
        if (txt.Length > 0) {
          txt += "\n";
        }
        txt += $"[B7E360]INT[-] + {equip.Int_bonus}";
      }

      if (equip.Pow_bonus > 0) {
        if (txt.Length > 0) {
          txt += "\n";
        }
        txt += $"[B7E360]POW[-] + {equip.Pow_bonus}";
      }

      // Every option line is prefixed with a newline, so equipment with no positive stats begins
      // with an empty line.
      foreach (var item in equip.Option_desces) {
        var line = $"[B7E360]{item}[-]";
        txt = txt + "\n" + line;
      }

      labelEffect.SetText(txt);
    }
  }

  void SetEquipGem() {
    objSwitchWindow.Set("S");
    objSwitchBtn.Set("ok");

    labelTitle.SetText("{0}!!", "1266".Get());
    MsgGem equipment = data.obj as MsgGem;
    gemIcon.SetGemIcon(equipment.Id);
    labelLv_gem.SetText("Lv.{0}", equipment.Grade);
    labelName_gem.SetText("{0}", equipment.Name);
    // Option descriptions are separated by a blank line.
    labelDesc_gem.SetText(valvanor.util.StringUtil.Join("\n\n", equipment.Option_desces));
  }

  /// <summary>
  /// Resets to "ok" and shows "use" only when the item is a PREMIUM_TICKET and no further entries
  /// are queued.
  /// </summary>
  void CheckBtn(MsgItem item) {
    objSwitchBtn.Set("ok");
    if (item != null && items.Empty() && item.Type == "PREMIUM_TICKET") {
      objSwitchBtn.Set("use");
    }
  }

  void RequestClose() {
    // For Develop, the press first goes to anim.Skip; the entry stays while Skip returns true, and
    // only a false result advances.
    if (data.type == CompleteType.Develop) {
      if (!anim.Skip()) {
        NextItem();
	    }
	} else {
      NextItem();
    }
	}
	
  void BeginAnim() {
    if (data.type == CompleteType.Develop) {
      // ResultEnd runs when the progress animation finishes.
      anim.Begin(data.data, ResultEnd);
    }
  }

  void ResultEnd() {
    if (data.data != null) {
      // A level change shows DEVELOP_RESULT_1 with the new level and DP; otherwise key "2750"
      // shows the DP gained, e.g. old Dp 40 and current 55 gives 15.
      if (data.data.oldLevel != data.data.destLevel) {
        labelDesc.SetMessage("DEVELOP_RESULT_1", data.data.cur.Level, data.data.cur.Dp, data.data.cur.Dp_for_next);
      }else {
        int dp = data.data.cur.Dp - data.data.old.Dp;
        labelDesc.SetMessage("2750", dp, data.data.cur.Dp, data.data.cur.Dp_for_next);
      }
    }
  }

  void InvokeClose(int value) {
    // Unity's Invoke calls Close after value seconds.
    Invoke("Close", value);
  }

  public override PopupLayer GetLayer() { 
		return PopupLayer.REWARD;
	}
	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
  }

  /// <summary>
  /// Closing drops any queued entries, though the use button appears only when none remain; then
  /// the shop opens on its card tab.
  /// </summary>
  void OnUse() {
    Close();
    ShopPopup.Open(ShopPopupTabs.CARD, null, null);
	}

  protected override void OnFocusImpl(bool focus, object triggerObj) {
  }

  // ------------------------------------------------------
  public static void OpenDevComplete(MsgBuilding old, MsgBuilding cur, Action<CompletePopup> callback = null) {
    // A Develop entry wraps the old and new building state for the progress animation.
    var data = new DevCompletePopupData(old, cur);
    var item = new CompletePopupData(CompleteType.Develop, data);
    CompletePopup.Open(item, callback);
  }

  public static void OpenMissionComplete(int gold, int food, Action<CompletePopup> callback = null) {
    var d = new CompletePopupData(CompleteType.Mission, gold, food);
    CompletePopup.Open(d, callback);
  }

  public static void OpenHospitalComplete(int value, Action<CompletePopup> callback = null) {
    var d = new CompletePopupData(CompleteType.Troop, value);
    CompletePopup.Open(d, callback);
  }

  public static void OpenResearchComplete(MsgResearch search, Action<CompletePopup> callback = null) {
    // The cast selects the message constructor, leaving message and pre_obj null.
    var d = new CompletePopupData(CompleteType.Research, search, (string)null);
    CompletePopup.Open(d, callback);
  }

  public static void OpenUnitComplete(MsgUnit unit, Action<CompletePopup> callback = null) {
    var d = new CompletePopupData(CompleteType.Stamp, unit, (string)null);
    CompletePopup.Open(d, callback);
  }

  public static void OpenRewardComplete(string rewardType, int rewardValue, Action<CompletePopup> callback = null) {
    var item = new CompletePopupData(rewardType, rewardValue);
    CompletePopup.Open(item, callback);
  }

  public static void OpenComplete(CompleteType type, object obj, string msg = null, Action<CompletePopup> callback = null) {
    var item = new CompletePopupData(type, obj, msg);
    CompletePopup.Open(item, callback);
  }

  /// <summary>
  /// A null entry opens nothing and passes null to the callback through Call.
  /// </summary>
  public static void Open(CompletePopupData item, Action<CompletePopup> callback = null) {
    if (item != null) {
      Open(new List<CompletePopupData>{item}, callback);
    }else {
      callback.Call(null);
    }
  }

  public static void Open(IEnumerable<CompletePopupData> items, Action<CompletePopup> callback = null) {
    if (items != null) {
      // items becomes the seed that reaches GetContents.
      PopupManager.Open<CompletePopup>(items, callback, null);
    }else {
      callback.Call(null);
    }
  }

  /// <summary>
  /// Same as Open, but goes through PopupManager.OpenNow.
  /// </summary>
  public static void OpenNow(CompletePopupData item, Action<CompletePopup> callback = null) {
    if (item != null) {
      OpenNow(new List<CompletePopupData>{item}, callback);
    }else {
      callback.Call(null);
    }
  }

  public static void OpenNow(IEnumerable<CompletePopupData> items, Action<CompletePopup> callback = null) {
    if (items != null) {
      PopupManager.OpenNow<CompletePopup>(items, callback, null);
    }else {
      callback.Call(null);
    }
  }

}

/// <summary>
/// One popup entry. Which fields are read depends on type: data for Develop, iGold and iFood for
/// Mission, iValue for Troop, rewardType and rewardValue for a Reward without obj, and obj (plus
/// pre_obj for equipment enchant) for the rest.
/// </summary>
public class CompletePopupData {
  public DevCompletePopupData data;
  public CompleteType type;
  public object obj = null;
  public object pre_obj = null;
  public int iGold = 0;
  public int iFood = 0;
  public int iValue = 0;
  public string rewardType;
  public int rewardValue;
  public string message;

  // --------------------------------------------------
  public CompletePopupData(CompleteType type, DevCompletePopupData data) {
    this.type = type;
    this.data = data;
  }

  public CompletePopupData(CompleteType type, int gold, int food) {
    this.type = type;
    this.iGold = gold;
    this.iFood = food;
  }

  public CompletePopupData(CompleteType type, int value) {
    this.type = type;
    this.iValue = value;
  }

  public CompletePopupData(CompleteType type, object inObj, string msg) {
    this.type = type;
    this.obj = inObj;
    this.message = msg;
  }

  /// <summary>
  /// SetEquip reads pre_obj as the earlier equipment state when enchanting.
  /// </summary>
  public CompletePopupData(CompleteType type, object inObj, object pre_obj) {
    this.type = type;
    this.obj = inObj;
    this.pre_obj = pre_obj;
  }

  /// <summary>
  /// Always creates a Reward entry with no obj, so SetReward uses rewardType and rewardValue.
  /// </summary>
  public CompletePopupData(string rewardType, int rewardValue) {
    this.type = CompleteType.Reward;
    this.rewardType = rewardType;
    this.rewardValue = rewardValue;
  }
}
