/*
 * Collects per-hero battle statistics for the player's party: HP, damage taken, healing received
 * and attack and skill output. The constructor sizes every bar by the largest total damage of
 * either party, then seeds one cell per ally hero. Update is fed each target record with its
 * skill, and replaces stored cells with updated clones, not changing earlier ones.
 */
using System;
using System.Collections.Generic;
using valvanor.log;

public class BattlePartyStat  {
    public static readonly Loggerx log=LogManager.GetLogger(typeof(BattlePartyStat));
	private MsgBattlePartyInfo party;
	private Dictionary<string, BattleStatCellData> store=new Dictionary<string, BattleStatCellData>();

	public BattlePartyStat(MsgBattlePartyInfo ally, MsgBattlePartyInfo enemy) {
		party=ally;
		// Attack and skill bars of both parties are scaled by the largest damage of either side.
		long maxDamage=0;
		ally.Hero_infos.ForEachEx(delegate(MsgBattleHeroInfo h) { maxDamage=Math.Max(maxDamage, h.Total_damage); });
		enemy.Hero_infos.ForEachEx(delegate(MsgBattleHeroInfo h) { maxDamage=Math.Max(maxDamage, h.Total_damage); });
		ally.Hero_infos.ForEachEx(delegate(MsgBattleHeroInfo h) {
			// Only ally heroes are stored, keyed by their pre-battle id.
			store[h.Hero_before.Id]=new BattleStatCellData(h, h.Hero_before.Hp, h.Hero_before.Hp_max, maxDamage);
		});
	}

	public BattleStatCellData GetData(string heroId) {
		return store.Get(heroId);
	}
	
	public BattleStatCellData GetDataType(string heroType) {
		BattleStatCellData result=null;
		party.Hero_infos.ForEachEx(delegate(MsgBattleHeroInfo hero) {
			// Matches the post-battle card id case-insensitively; if several heroes match, the
			// last one wins, and null is returned if none does.
			if (hero.Hero_after.Card_id.EqualsIgnoreCase(heroType)) {
				result=store.Get(hero.Hero_after.Id);
			}
		});
		return result;
	}
	
	public List<BattleStatCellData> GetAllStatData() {
		List<BattleStatCellData> r=new List<BattleStatCellData>();
		party.Hero_infos.ForEachEx(delegate(MsgBattleHeroInfo h) {
			r.Add(store[h.Hero_before.Id]);
		});
		return r;
	}
	
	public bool IsPartyMemeber(MsgBattleTargetInfo target) {
		return store.ContainsKey(target.Hero_id);
	}
	
	public void Update(MsgBattleTargetInfo target, MsgBattleSkillInfo skill) {
		if (store.ContainsKey(target.Hero_id)) {
			// The cell is cloned and replaced, so data returned earlier by GetData keeps its old
			// values.
			BattleStatCellData b=store[target.Hero_id].Clone() as BattleStatCellData;
			// Example: HP 500 falling to 420 adds 80 damage, while HP rising to 550 adds 50
			// healing.
			long hpDiff=b.hp-target.Hp_remains;
            // Damage
		    if (hpDiff>0) {
		        b.damage+=hpDiff;
		    }
            // Heal
            if (hpDiff<0) {
		        b.heal-=hpDiff;
		    }
		    b.hp=target.Hp_remains;
			store[target.Hero_id]=b;
		}
		// Attack output is credited only when the acting hero belongs to this party, for both the
		// main and the bonus value.
		if (store.ContainsKey(skill.Actor_info.Hero_id)) {
			if (target.Type_info!=null) {
				AddAttackValue(skill.Actor_info.Hero_id, target.Type_info.Type, target.Type_info.Value, skill.Actor_info.Skill_id);
			}
			if (target.Bonus_info!=null) {
				AddAttackValue(skill.Actor_info.Hero_id, target.Bonus_info.Type, target.Bonus_info.Value, skill.Actor_info.Skill_id);
			}
		}
	}
	
	private void AddAttackValue(string heroId, string type, int value, string skillId) {
		if (type.IsEmpty()) {
			return;
		}
		BattleStatCellData d=store[heroId].Clone() as BattleStatCellData;
		
		// Only the NORMAL_ATTACK skill counts as attack; every other skill id adds to the skill
		// total.
		if (skillId!="NORMAL_ATTACK") {
			d.skill+=value;
		} else {
			d.attack+=value;
		}
		store[heroId]=d;
	}
}
