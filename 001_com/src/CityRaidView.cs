/*
 * Plays an animated raid scene in the city whenever the server alert shows the elite raid status
 * as "BATTLE" and raiding is allowed. In that case it loads the boss and the ranker heroes with
 * their lord names, then starts two repeating timers that alternate attack animations with red hit
 * flashes on the other side. In any other case it turns the raid switch off and releases every
 * view. OnAlert runs on enable, on Start, on Restore and on each "alert" event, so the scene
 * always follows the latest alert.
 */
using System;
using UnityEngine;
using valvanor.log;
using valvanor.scene;
using com.evlalix.network;
using valvanor.util;

public class CityRaidView : MonoBehaviour {
    public HeroSkeletonView raidBossView;
    public HeroSkeletonView[] raidHeroView;
    public UILabel[] lordNames;
    public ObjSwitch raidSwitch;
    public GameObject objRaidReward;
    /// <summary>
    /// These are the repeat intervals for the boss and hero attack timers. attackedDuration is
    /// passed to SetColor along with red whenever a side is hit.
    /// </summary>
    public float bossAttackDelay = 4f;
    public float heroAttackDelay = 3f;
    public float attackedDuration = 0.5f;
    /// <summary>
    /// Each timer is created on the first BATTLE alert and kept after that.
    /// </summary>
    TimerControl bossAttackTimer;
    TimerControl heroAttackTimer;

    void OnEnable() {
        OnAlert();
        EventComponent.RegisterListener("alert", OnAlert);
    }

    void OnDisable() {
        EventComponent.DeregisterListener("alert", OnAlert);
    }

    void Start() {
        OnAlert();
    }

    void BossAttack() {
        raidBossView.Stop();
        // Stopping first lets the attack clip restart from the beginning. Its completion callback
        // then returns the boss to a looping idle clip.
        raidBossView.PlayClip(AnimId.ATTACK, false, delegate {
            raidBossView.PlayClip(AnimId.IDLE, true);
        });
        foreach(HeroSkeletonView hero in raidHeroView) {
            hero.SetColor(Color.white, 0);
            hero.SetColor(Color.red, attackedDuration);
        }
    }

    void HeroAttack() {
        HeroSkeletonView[] views = raidHeroView;
        foreach(HeroSkeletonView hero in views) {
            HeroSkeletonView v = hero;
            // Slots beyond the ranker count are released in OnAlert, so only loaded heroes attack.
            if (v.IsLoaded()) {
                v.Stop();
                v.PlayClip(AnimId.ATTACK, false, delegate {
                    v.PlayClip(AnimId.IDLE, true);
                });
            }
        }
        raidBossView.SetColor(Color.white, 0);
        raidBossView.SetColor(Color.red, attackedDuration);
    }

    void OnAlert() {
        // Hiding the reward first means that both early returns leave it hidden.
        objRaidReward.SetActiveEx(false);
        if (Net.Instance == null) {
            return;
        }
        MsgAuthAlertResponse alert = Net.Instance.GetAlert();
        if (alert == null) {
            return;
        }
        // Outside tutorial mode raiding is always allowed; during the tutorial it requires the
        // portal to be unlocked.
        bool canRaid = !TestConf.TUTORIAL || Singleton<TutorialManager>.Instance.IsUnlocked(CityId.portal);
        if (alert.Elite_simple != null && alert.Elite_simple.Status_raid == "BATTLE" && canRaid) {
            // Refresh Hero
            for(int i=0; i<raidHeroView.Length; i++) {
                // Views and names share an index, so lordNames must be at least as long as
                // raidHeroView. For example, with 2 rankers and 3 views, the third view is
                // released and its name cleared.
                if (alert.Elite_simple.Rankers != null && i < alert.Elite_simple.Rankers.Count) {
                    raidHeroView[i].Load(alert.Elite_simple.Rankers[i].Card_id);
                    lordNames[i].SetText(alert.Elite_simple.Rankers[i].Name);
                    // The name shows white when the ranker is in the lord's own legion and red
                    // otherwise.
                    lordNames[i].color = alert.Elite_simple.Rankers[i].Legion_id == Net.Instance.GetLord().Legion_id ? Color.white : Color.red;
                } else {
                     raidHeroView[i].Release();
                     lordNames[i].SetText(null);
                }
            }
            raidBossView.Load(alert.Elite_simple.Card_id);
            // Creating a timer only while it is null keeps repeated BATTLE alerts from stacking
            // extra timers.
            if (bossAttackTimer == null) {
                bossAttackTimer = TimerControl.CreateTimer(gameObject, BossAttack, bossAttackDelay, true);
                bossAttackTimer.Begin();
            }
            if (heroAttackTimer == null) {
                heroAttackTimer = TimerControl.CreateTimer(gameObject, HeroAttack, heroAttackDelay, true);
                heroAttackTimer.Begin();
            }
            if (raidSwitch != null) {
                raidSwitch.Set(true);
            }
        } else {
            if (raidSwitch != null) {
                raidSwitch.Set(false);
            }
            Release();
        }
        // This runs after either branch, so the reward can show even when no battle is active.
        objRaidReward.SetActiveEx(canRaid && Building.IsRaidReward());
    }

    public void Restore() {
        OnAlert();
    }

    /// <summary>
    /// Releases the boss view and every hero view and clears each name, using the same shared index
    /// as OnAlert.
    /// </summary>
    public void Release() {
        raidBossView.Release();
        for(int i=0; i<raidHeroView.Length; i++) {
            raidHeroView[i].Release();
            lordNames[i].SetText(null);
        }
    }
}
