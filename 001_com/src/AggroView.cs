/*
 * Plays a short one-on-one duel intro before a battle. When the report has duel info, Play builds
 * a Sequence: a sound, the opening animation, then three steps separated by fixed delays. Each
 * step starts a left or right animation and reports it is done through the action it is given.
 * UpStatusBar sets isAtkProvoker, which SetTalkProvoker and SetTalkProvokee then read, so it must
 * run before them. Both talk steps clear the boxes and status labels, fill one side's label, and
 * show a speech box over a hero once their animation ends. The object is hidden and the callback
 * called when the sequence ends, or at once when there is no duel info.
 */
using UnityEngine;
using valvanor.anim;

[RequireComponent(typeof(Animation))]
public class AggroView : MonoBehaviour {
	public BattleObjManager battle_manager;
	public UILabel label_atk_talk;
	public UILabel label_def_talk;
	public UILabel label_atk_status;
	public UILabel label_def_status;

	public GameObject obj_atk_box;
	public GameObject obj_def_box;
	public GameObject obj_panel_box;

	MsgBattleReport report;
	Sequence seq;

	Animation anim;
	/// <summary>
	/// Set by UpStatusBar. It decides which side each later step writes to: the left (attacker)
	/// labels or the right (defender) labels.
	/// </summary>
	bool isAtkProvoker = false;

	public void Play(MsgBattleReport report, System.Action callback)
	{
		this.report = report;
		anim = GetComponent<Animation>();

		gameObject.SetActive(true);

		obj_panel_box.SetActive(false);

		var info = report.Battle_dual_info;
		// With no duel info nothing plays, but the view is still hidden and the caller's callback
		// still runs.
		if(info != null) {
			seq = new Sequence(true);
			seq.Add(()=>Singleton<AudioTable>.Instance.Play("battle.duel"));
			seq.Add(c=>anim.PlayEx("1vs1_aggro_1", n=>c()));
			seq.Add(UpStatusBar);
			seq.Delay(1);
			seq.Add(SetTalkProvoker);
			seq.Delay(1.5f);
			seq.Add(SetTalkProvokee);
			seq.Delay(1.5f);
			seq.Play(()=>{
				gameObject.SetActive(false);
				callback.Call();
			});
		} else {
			gameObject.SetActive(false);
			callback.Call();
		}
	}

	void UpStatusBar(System.Action action)
	{
		var info = report.Battle_dual_info;
		var atk = MsgBattleReportEx.GetDuelAttackerHero(report);
		var def = MsgBattleReportEx.GetDuelDefenseHero(report);
		var provoker = MsgBattleReportEx.GetHero(report, info.Hero_id_provoker);
		var provokee = MsgBattleReportEx.GetHero(report, info.Hero_id_provokee);

		// The attacker counts as the provoker only when both heroes resolve and their ids match.
		// Any null hero falls through to the defender side.
		if(provoker != null && atk != null && provoker.Id == atk.Id) {
			isAtkProvoker = true;
			label_atk_status.SetText(Message.Get("5797"));
			anim.PlayEx("1vs1_aggro_2_l", s=>action.Call());
		} else {
			isAtkProvoker = false;
			label_def_status.SetText(Message.Get("5798"));
			anim.PlayEx("1vs1_aggro_2_r", s=>action.Call());
		}
	}

	void SetTalkProvoker(System.Action action)
	{
		var info = report.Battle_dual_info;
		var provoker = MsgBattleReportEx.GetHero(report, info.Hero_id_provoker);

		obj_atk_box.SetActiveEx(false);
		obj_def_box.SetActiveEx(false);
		label_atk_status.SetText(string.Empty);
		label_def_status.SetText(string.Empty);

		if(isAtkProvoker) {
			label_atk_status.SetText(Message.Get("5800", provoker.Level, provoker.Name));
			anim.PlayEx("1vs1_aggro_2_l", s=>{ SetTalkBoxProvoker(); action.Call();});
		} else {
			label_def_status.SetText(Message.Get("5801", provoker.Level, provoker.Name));
			anim.PlayEx("1vs1_aggro_2_r", s=>{ SetTalkBoxProvoker(); action.Call();});
		}
	}

	void SetTalkBoxProvoker()
	{
		var info = report.Battle_dual_info;
		var provoker = MsgBattleReportEx.GetHero(report, info.Hero_id_provoker);
		BattleHero battle_hero = battle_manager.GetHero(provoker.Id);
		Transform tr = battle_hero.transform;

		// Unity's integer Random.Range excludes its upper bound, so this picks a message id from
		// 5804 to 5807.
		var msg_id = Random.Range(5804, 5808);

		obj_atk_box.SetActiveEx(true);
		// The provoker's box sits 20 units left of and 240 above the hero's local position. The
		// provokee's box uses 20 to the right instead.
		obj_atk_box.transform.SetLocalPositionX(tr.localPosition.x - 20f);
		obj_atk_box.transform.SetLocalPositionY(tr.localPosition.y + 240f);
		label_atk_talk.SetText(Message.Get(msg_id.ToString()));
	}

	void SetTalkProvokee(System.Action action)
	{
		var info = report.Battle_dual_info;

		obj_atk_box.SetActiveEx(false);
		obj_def_box.SetActiveEx(false);
		label_atk_status.SetText(string.Empty);
		label_def_status.SetText(string.Empty);

		// With a named provokee, that hero's level and name are shown with talk ids 5809 to 5812.
		// Otherwise a generic status is shown and the talk ids are 5814 to 5817.
		if(info.Hero_id_provokee != null) {
			var provokee = MsgBattleReportEx.GetHero(report, info.Hero_id_provokee);

			if(!isAtkProvoker) {
				label_atk_status.SetText(Message.Get("5802", provokee.Level, provokee.Name));
				anim.PlayEx("1vs1_aggro_2_l", s=>{ SetTalkBoxProvokee(provokee, 5809, 5813); action.Call();});
			} else {
				label_def_status.SetText(Message.Get("5803", provokee.Level, provokee.Name));
				anim.PlayEx("1vs1_aggro_2_r", s=>{ SetTalkBoxProvokee(provokee, 5809, 5813); action.Call();});
			}
		} else {
			// Defaults to the attack party's first hero. It is replaced by the defense party's
			// first hero when the attacker is the provoker, so the speaker is always on the side
			// opposite the provoker.
			var provokee = MsgBattleReportEx.GetHero(report, report.Battle_party_attack.Hero_infos[0].Hero_before.Id);

			if(isAtkProvoker) {
				provokee = MsgBattleReportEx.GetHero(report, report.Battle_party_defense.Hero_infos[0].Hero_before.Id);
			}
			 
			if(!isAtkProvoker) {
				label_atk_status.SetText(Message.Get("5799"));
				anim.PlayEx("1vs1_aggro_2_l", s=>{ SetTalkBoxProvokee(provokee, 5814, 5818); action.Call();});
			} else {
				label_def_status.SetText(Message.Get("5799"));
				anim.PlayEx("1vs1_aggro_2_r", s=>{ SetTalkBoxProvokee(provokee, 5814, 5818); action.Call();});
			}
		}
	}

	/// <summary>
	/// Shows the right-hand speech box above the given hero's battle object. The text is a random
	/// message id from talk_id_min up to, but not including, talk_id_max.
	/// </summary>
	void SetTalkBoxProvokee(MsgHero provokee, int talk_id_min, int talk_id_max)
	{
		BattleHero battle_hero = battle_manager.GetHero(provokee.Id);
		Transform tr = battle_hero.transform;

		var msg_id = Random.Range(talk_id_min, talk_id_max);

		obj_def_box.SetActiveEx(true);
		obj_def_box.transform.SetLocalPositionX(tr.localPosition.x + 20f);
		obj_def_box.transform.SetLocalPositionY(tr.localPosition.y + 240f);
		label_def_talk.SetText(Message.Get(msg_id.ToString()));
	}
}
