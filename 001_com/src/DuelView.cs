/*
 * Plays a one-on-one duel cutscene from a battle report. Play fills the attacker and defender
 * labels, then chains animations and DuelBSM steps into a Sequence. The two heroes are moved onto
 * the duel anchors by BackUpTransform and put back by RestoreTransform. Game speed is set to the
 * configured duel speed for the attack phase and reset to 1 afterwards, and again by Stop. A
 * report without duel info hides the view and invokes the callback at once.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Animation))]
public class DuelView : MonoBehaviour
{
    public UIProgressBarAnim bar;
    public Transform attackTrans;
    public Transform defenseTrans;
    /// <summary>
    /// Records a hero's parent and world position before it is moved onto a duel anchor, and hides
    /// its HP bar; with a null hero nothing is recorded and Restore does nothing.
    /// </summary>
    class BackUp
    {
        BattleHero h;
        public readonly Transform parent;
        public readonly Vector3 pos;
        public BackUp(BattleHero h)
        {
            if (h == null)
                return;
            this.h = h;
            parent = h.transform.parent;
            // This is the world position, so Restore assigns it after reparenting with
            // worldPositionStays false.
            pos = h.transform.position;
            h.SetHpBarVisible(false);
        }

        public void Restore()
        {
            if (h != null)
            {
                h.transform.SetParent(parent, false);
                h.transform.position = pos;
                // Each UIWidget under the hero, inactive ones included, is detached from its
                // current panel after the move back.
                foreach (var g in h.GetComponentsInChildren<UIWidget>(true))
                    g.RemoveFromPanel();
                // Clearing the hero makes a second Restore a no-op, which matters because
                // RestoreTransform runs both inside the sequence and in its completion callback.
                h = null;
            }
        }
    }
    BackUp attackBackup;
    BackUp defenseBackup;
	public GameObject attackObj;
    public UILabel attackHeroName;
    public UILabel attackHeroNick;
    public UILabel attackHeroLevel;
    public UILabel attackLuck;
	public GameObject defenseObj;
    public UILabel defenseHeroName;
    public UILabel defenseHeroNick;
    public UILabel defenseHeroLevel;
    public UILabel defenseLuck;
    public valvanor.scene.ObjSwitch winSwitch;

    Animation anim;
    MsgHero provoker;
    MsgHero provokee;
    MsgHero attack;
    MsgHero defense;
    MsgHero winner;
    MsgHero prisoner;
    MsgBattleReport report;
    valvanor.anim.Sequence seq;
    com.evlalix.fsm.DuelBSM duelBsm;
    public void Play(MsgBattleReport report, com.evlalix.fsm.BSM bsm, Action callback)
    {
        this.report = report;
        anim = GetComponent<Animation>();
        duelBsm = new com.evlalix.fsm.DuelBSM(report, bsm, bar);
        gameObject.SetActive(true);
        MsgBattleDualInfo duel = report.Battle_dual_info;
        if (duel != null)
        {
            provoker = report.GetHero(duel.Hero_id_provoker);
            provokee = report.GetHero(duel.Hero_id_provokee);
            winner = report.GetHero(duel.Hero_id_winner);
            // The prisoner is the loser, meaning whichever of provoker and provokee is not the
            // winner, and is set only for the "AGONY" status; e.g. if the provoker wins, the
            // provokee becomes the prisoner.
            if (duel.Status_hero_loser == "AGONY")
            {
                prisoner = provoker == winner ? provokee : provoker;
            }
			attack = report.GetDuelAttackerHero();
			defense = report.GetDuelDefenseHero();
			attackObj.SetActiveEx (attack != null);
			if(attack != null){
		        attackHeroName.SetText(attack.Name);
		        attackHeroNick.SetText(attack.Nick);
		        attackHeroLevel.SetLevel(attack.Level);
				// The luck label shows the bonus in parentheses only when it is positive: power
				// 120 with bonus 15 gives "120 (+15)", and bonus 0 gives "120".
				int atkBonus = duel.GetDuelBonus(attack.Id);
				if(atkBonus>0){
					attackLuck.SetText("{0} (+{1})", duel.GetDuelPower(attack.Id),atkBonus);
				}else{
					attackLuck.SetText("{0}", duel.GetDuelPower(attack.Id));
				}

			}
			defenseObj.SetActiveEx (defense != null);
			if(defense != null){
				
		        defenseHeroName.SetText(defense.Name);
		        defenseHeroNick.SetText(defense.Nick);
		        defenseHeroLevel.SetLevel(defense.Level);
				int defBonus = duel.GetDuelBonus(defense.Id);
				if(defBonus>0){
					defenseLuck.SetText("{0} (+{1})", duel.GetDuelPower(defense.Id),defBonus);
				}else{
					defenseLuck.SetText("{0}", duel.GetDuelPower(defense.Id));
				}
			}else{
		        defenseHeroName.SetText(null);
		        defenseHeroNick.SetText(null);
		        defenseHeroLevel.SetText(null);
				defenseLuck.SetText(null);
			}

            // Heroes are moved to the anchors only after the intro clip, and restored before
            // GetBackToBattle and AtkUp run.
            seq = new valvanor.anim.Sequence(true);
            seq.Add((c) => anim.PlayEx("1vs1_vs", (n) => c()));
            seq.AddConcurrent(duelBsm.HoldBack);
            seq.Add(BackUpTransform);
            seq.Add(() => Singleton<AudioTable>.Instance.Play("battle.duel"));
            seq.Add(ProvokerEnter);
            seq.Add(ProvokeeEnter);
            // Without a provokee there is no attack phase; the sequence goes straight to PlayOver,
            // and the speed reset still runs.
            if (provokee != null)
            {
                seq.Add(() => GameTime.SetGameSpeed(SingletonBehaviour<BattleSceneConfig>.Instance.duelSpeed));
                seq.Add(duelBsm.Attack);
            }
            seq.Add(duelBsm.PlayOver);
            seq.Add(() => GameTime.SetGameSpeed(1));
            seq.Add(ShowResult);
            seq.Add(RestoreTransform);
            seq.Add((c) => duelBsm.GetBackToBattle(c));
            seq.Add(duelBsm.AtkUp);
            // Running RestoreTransform again here is harmless, since each BackUp clears its hero
            // on the first restore.
            seq.Play(() => { RestoreTransform(); callback.Call(); });
        }
        else
        {
            gameObject.SetActive(false);
            callback.Call();
        }
    }

    public bool isPlaying
    {
        get { return seq != null && seq.IsPlaying(); }
    }
    void RestoreTransform()
    {
        if (attackBackup != null)
        {
            attackBackup.Restore();
        }
        if (defenseBackup != null)
        {
            defenseBackup.Restore();
        }
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Each hero is looked up by id and is null when its message or battle object is missing; a
    /// BackUp is still created for a null hero.
    /// </summary>
    void BackUpTransform()
    {
		BattleHero atkHero=null;
		if(attack!=null){
			atkHero=SingletonBehaviour<BattleObjManager>.Instance.GetHero(attack.Id);
		}
        attackBackup = new BackUp(atkHero);
        if (atkHero != null)
        {
            atkHero.transform.SetParent(attackTrans, false);
            // A zero local position places the hero exactly on its anchor.
            atkHero.transform.localPosition = Vector3.zero;
        }
		BattleHero defHero=null;
		if(defense!=null){
			defHero=SingletonBehaviour<BattleObjManager>.Instance.GetHero(defense.Id);
		}
        defenseBackup = new BackUp(defHero);
        if (defHero != null)
        {
            defHero.transform.SetParent(defenseTrans, false);
            defHero.transform.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Acts only once Play has built a sequence; the speed reset covers a stop in the middle of the
    /// attack phase.
    /// </summary>
    public void Stop()
    {
        if (seq != null)
        {
            duelBsm.Stop();
            seq.Stop();
            GameTime.SetGameSpeed(1);
        }
    }

    void ProvokerEnter(Action callback)
    {
        var seq = new valvanor.anim.Sequence(true);
        // The provoker plays the offense entry if it is the attacker and the defense entry
        // otherwise; ProvokeeEnter picks the opposite, so each side's entry clip plays once.
        seq.AddConcurrent((c) => anim.PlayEx(attack == provoker ? "duel_offense_enter" : "duel_defense_enter", (n) => c()));
        seq.Play(callback);
    }
    void ProvokeeEnter(Action callback)
    {
        var seq = new valvanor.anim.Sequence(true);
        if (provokee != null)
        {
            seq.AddConcurrent((c) => anim.PlayEx(attack != provoker ? "duel_offense_enter" : "duel_defense_enter", (n) => c()));
        }
        seq.Play(callback);
    }
    void ShowResult(Action callback)
    {
        // The switch shows My when the attacker won, and Other in every other case.
        winSwitch.Set(attack == winner ? BattlePartyType.My : BattlePartyType.Other);
        var seq = new valvanor.anim.Sequence(true);
        seq.Add(PlayResultSound);
        seq.Add((c) =>
        {
            // The victory text sits on a higher layer than the lose text, so where both clips
            // animate the same properties the victory clip takes precedence; this step finishes
            // when the victory text clip ends.
            anim["1vs1_txt_lose"].layer = 1;
            anim["1vs1_txt_victory"].layer = 2;
            anim.Play("1vs1_victory");
            anim.Play("1vs1_txt_lose");
            anim.PlayEx("1vs1_txt_victory", (n) => c());
        });
        // A prisoner gets the prison marker on its thumbnail, followed by a delay before the
        // sequence completes.
        if (prisoner != null)
        {
            seq.Add((c) =>
            {
                BattleObj obj = SingletonBehaviour<BattleObjManager>.Instance.GetObj(prisoner.Id);
                obj.thumbnail.prison.enabled = true;
                c.Call();
            });
            seq.Delay(1);
        }
        seq.Play(callback);
    }
    void PlayResultSound()
    {
        // The win sound plays when the winner belongs to the player's party.
        if (report.GetMyParty().GetHero(winner.Id) != null)
        {
            Singleton<AudioTable>.Instance.Play("battle.duel_win");
        }
        else
        {
            Singleton<AudioTable>.Instance.Play("battle.duel_lose");
        }
    }
    void PlayDuel(Action callback)
    {
        float min = 0.1f, max = 0.2f;
        var seq = new valvanor.anim.Sequence(true);
        float attackNum = 1;
        float diffenseNum = 1;
        bar.gameObject.SetActive(true);
        bar.Init(0.5f, 1f);
        while (attackNum > 0 && diffenseNum > 0)
        {
            float attackDmg = UnityEngine.Random.Range(min, max);
            float diffenseDmg = UnityEngine.Random.Range(min, max);
            if (attackDmg >= diffenseNum && attack == winner)
            {
                attackNum = 0;
            }
            else if (diffenseDmg >= attackNum && attack != winner)
            {
                attackNum *= 0.5f;
                diffenseNum = 0;
            }
            else
            {
                attackNum -= diffenseDmg;
                diffenseNum -= attackDmg;
            }
            float attackHp = attackNum;
            float diffenseHp = diffenseNum;
            seq.Add(c => bar.Begin(1 - attackHp, c));
            if (attackHp > 0)
            {
                seq.Add(c => bar.Begin(diffenseHp * 0.5f, c));
            }
        }
        seq.Play(callback);
    }
}
