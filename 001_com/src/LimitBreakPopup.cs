/*
 * Plays the merge of a drawn hero into one already owned. The old hero appears, the new one loads
 * and plays its die clip, and a trail moves across. Then a panel shows old and merged level, max
 * level, exp and a stat bonus while a progress bar animates. Taps pass through OnSkip in three
 * stages: skip the sequence, skip the bar, close. Once the bar ends, the popup closes itself after
 * three seconds.
 */
using UnityEngine;
using System;
using com.evlalix;
using valvanor.scene;


//리밋 브레이킹 팝업
[RequireComponent(typeof(UIWindow))]
public class LimitBreakPopup : PopupBase {
    valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
    public HeroSkeletonView curHero;
    public HeroSkeletonView nextHero;
    public GameObject levelUp;
    public UILabel levelFrom;
    public UILabel levelTo;
    public UILabel addExp;
    public UILabel addBonus;
    public UILabel prevLV;
    public DevProgressAnim progress;

    public com.evlalix.effect.ParticleLoader particle_l;  //왼쪽 나타난 파티클
    public com.evlalix.effect.ParticleLoader particle_r;  //오른쪽 나타난 파티클
    public com.evlalix.effect.ParticleLoader particle_tral;  //트레일 파티클
    public com.evlalix.effect.ParticleLoader particle_max;  //MAX LV!!! 파티클

    public Animation trail_anim;
    public Animation ui_anim;
    public ObjSwitch obj_switch;

    public GameObject touch_obj;

    /// <summary>
    /// False while the progress bar can still be skipped. It becomes true once the bar is skipped
    /// or finished, after which a tap closes the popup.
    /// </summary>
    bool skip_on = false;
    LimitBreakPopupData data;


    protected override void Init(UIWindow window) {
        window.AddCallback("block", OnSkip);

        levelUp.SetActiveEx(false);
        particle_max.Stop();

    }

    protected override void PreOpen() {
        skip_on = false; 
        touch_obj.SetActiveEx(false);
    }

    protected override void PreClose() {

    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void GetContents(object seed, Action callback) {
        data = seed as LimitBreakPopupData;
        callback();
    }

    protected override void SetContents() {
        // Sequence order: load the old hero; load the drawn hero with AddConcurrent; right
        // particle; die clip; trail; left particle; max particle; fill the level panel; run the
        // bar.
        seq.Add((Action c) => {
            InitCharSet(c);
        })
        .AddConcurrent((Action c) => {
            nextHero.Load(data.pick.Picked_hero, (HeroSkeleton h) => { c(); });
        })
        .Add((Action c) => {
            particle_r.PlayUI(c);
        })
        .Add((Action c) => {
            nextHero.PlayClip(AnimId.DIE, false, c);
        })
        .Add((Action c) => {
            MoveEft(c);
        })
        .Add((Action c) => {
            particle_l.PlayUI(c);
        })
        .Add((Action c) => {
            particle_max.PlayUI(c);
        })
        .Add((System.Action c) => {
            InitLevelUpUi(c);
        })
        .Add(ShowLevelUpUi)
        .Play();
    }

    void InitCharSet(Action callback) {
        curHero.Load(data.hero, (HeroSkeleton h) => callback());
        curHero.FlipX(true);
    }

    void InitLevelUpUi(Action callback) {
        // The bar runs from the old hero's level and exp ratio to the merged hero's.
        DevProgressData data = new DevProgressData(this.data.hero.Level, this.data.pick.Merged_hero.Level, this.data.hero.GetExpRatio(), this.data.pick.Merged_hero.GetExpRatio());
        progress.Init(data);
        levelUp.SetActiveEx(true);
        UILabelEx.SetText(levelFrom, "[b]MAX [FFFF00]Lv.{0}[-][/b]",this.data.hero.Level_max);
        UILabelEx.SetText(levelTo, "[b]MAX [65FF02]Lv.{0}[-][/b]", this.data.pick.Merged_hero.Level_max);
        UILabelEx.SetText(addExp, "+{0:N0}", this.data.pick.Add_exp);
        UILabelEx.SetText(prevLV, "{0}{1}", Message.Get("LEVEL"), this.data.hero.Level);
        // Only one bonus line is shown, checked in the order VIT (Add_lds), INT, POW. With none,
        // the bonus object is switched off.
        if (this.data.pick.Add_lds > 0) {
            obj_switch.Set(true);
            UILabelEx.SetText(addBonus, "VIT {0} {1}", this.data.pick.Add_lds, Message.Get("UP"));
        } else if (this.data.pick.Add_int > 0) {
            obj_switch.Set(true);
            UILabelEx.SetText(addBonus, "INT {0} {1}", this.data.pick.Add_int, Message.Get("UP"));
        } else if (this.data.pick.Add_pow > 0) {
            obj_switch.Set(true);
            UILabelEx.SetText(addBonus, "POW {0} {1}", this.data.pick.Add_pow, Message.Get("UP"));
        }else {
            obj_switch.Set(false);
        }
        //리밋브레이킹이 끝나면 다시 예쁘게 한번~
        curHero.PlayClip(AnimId.VICTORY,true,null);   //윙크
        // The sequence continues only when ui_anim finishes.
        ui_anim.PlayEx(s => { callback(); });
    }

    void ShowLevelUpUi() {
        DevProgressData data = new DevProgressData(this.data.hero.Level, this.data.pick.Merged_hero.Level, this.data.hero.GetExpRatio(), this.data.pick.Merged_hero.GetExpRatio());
        progress.Begin(data, () => {
            touch_obj.SetActiveEx(true);

            skip_on = true;
            // This local sequence shadows the seq field, so OnSkip does not see the three-second
            // delay. A tap during it finds skip_on true and closes at once.
            valvanor.anim.Sequence seq = new valvanor.anim.Sequence(true);
            seq.Delay(3);

            seq.Add(() => {
                Close();

            });
            seq.Play();
        });
    }

    void MoveEft(Action callback) {
        trail_anim.PlayEx(s => callback());
        particle_tral.PlayUI();
    }

    /// <summary>
    /// Sound effects are stopped on every tap, whichever stage is skipped.
    /// </summary>
    void OnSkip() {
        if (seq.IsPlaying()) {
            seq.Skip();
            trail_anim.Skip();
            ui_anim.Skip();
            particle_max.Stop();
            particle_l.Stop();
            particle_r.Stop();
            particle_tral.Stop();
        } else if (!skip_on) {
            progress.Skip();
            skip_on = true;
        } else {
            Close();
        }
		Singleton<AudioTable>.Instance.StopSfx();
    }

    //기존팝업 설정은 오픈 팝업에서만 그래서 이렇게 팝업 타입을 재설정해두었습니다.
    public override PopupLayer GetLayer() {
        return PopupLayer.REWARD;
    }

    protected override void PostClose()
    {
        ui_anim.Play("limit_ui_b");
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) { }

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    public static void Open(MsgHero oldHero, MsgPickResult pick, Action<LimitBreakPopup> callback = null) {
        // Opens immediately with the before hero and the pick bundled as LimitBreakPopupData.
        PopupManager.OpenNow<LimitBreakPopup>(new LimitBreakPopupData(oldHero, pick), callback);
    }
}
