/*
 * Tracks and shows the total damage dealt to the defending party in a raid battle. Init takes the
 * battle report, sums the defenders' starting HP and stores each hero's HP by id. Awake registers
 * OnHit for "battle.target" events, and OnDestroy removes it. OnHit ignores hits that arrive
 * before Init and hits in non-raid reports, and for each defender hit it adds the HP lost since
 * the last stored value.
 */
using valvanor.ngui;
using valvanor.scene;

using UnityEngine;

using System.Collections.Generic;

public class BattleDamageView : MonoBehaviour
{
    public NumberCounterLong damageCounter;
    public UILabel notice;
    public ObjSwitch titleSwitch;

    long initialHp;
    long damage;
    Dictionary<string, long> hpStore;
    MsgBattleReport report;

    public void Init(MsgBattleReport report)
    {
        this.report = report;
        this.hpStore = new Dictionary<string, long>();
        foreach (MsgBattleHeroInfo hero in report.Battle_party_defense.Hero_infos)
        {
            initialHp += hero.Hero_before.Hp;
            this.hpStore[hero.Hero_before.Id] = hero.Hero_before.Hp;
        }
        titleSwitch.Set(BattleDamageTitleType.None);
        damageCounter.Set(0);
    }

    void Awake()
    {
        EventComponent.RegisterListener("battle.target", OnHit);
        titleSwitch.Set(BattleDamageTitleType.None);
    }

    void OnDestroy()
    {
        EventComponent.DeregisterListener("battle.target", OnHit);
    }

    void OnHit(object o)
    {
        if (report == null || report.Type_battle != "RAID") return;
        this.titleSwitch.SetActiveEx(true);
        BattleTargetData data = o as BattleTargetData;
        if(report.Battle_party_attack.GetHero(data.target.Hero_id) != null) return; // allies don't count
        long from = this.damage;
        // Damage is the drop from the last stored HP, so repeated events for one hero add only the
        // new loss.
        this.damage += (hpStore[data.target.Hero_id] - data.target.Hp_remains);
        this.hpStore[data.target.Hero_id] = data.target.Hp_remains;
        this.damageCounter.Begin(from, this.damage);
        // Remaining HP in tenths, rounded down: with initialHp 1000 and damage going from 150 to
        // 250, this gives 8 and then 7, so the notice gets 100-80 = 20.
        long prevPercent = (this.initialHp - from) * 10 / this.initialHp; // if the percent number changes
        long curPercent = (this.initialHp - this.damage) * 10 / this.initialHp;
        if (prevPercent > curPercent && !(prevPercent == 10 && curPercent == 9))
        {
            this.titleSwitch.Set(BattleDamageTitleType.Notice);
            this.notice.SetMessage("2826", 100-prevPercent*10);
        } 
        else
        {
            this.titleSwitch.Set(BattleDamageTitleType.Damage);
        }
    }

    public void ShowResult(MsgBattleReport r)
    {
        this.titleSwitch.Set(r.AmIWinner() ? BattleDamageTitleType.Success : BattleDamageTitleType.Fail);
    }
}
