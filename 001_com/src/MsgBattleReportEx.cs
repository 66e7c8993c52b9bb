/*
 * Extension helpers over a battle report message find parties and heroes, work out which side
 * belongs to the signed-in lord, total pillaged and rewarded resources, and rewrite card,
 * background and skill-effect ids that have no local asset. Party lookups compare object
 * references, so results depend on the report's own attack and defense instances. The replacement
 * path starts at ReplaceMissing, which runs BackwardCompatible on every hero first, then rewrites
 * card ids per party, then the area background, then walks the turn lists. Local asset lists and
 * id-to-replacement memos are static fields filled lazily on first use, and Reset clears the hero,
 * guardian and trap ones.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using core;
using core.ex;
using com.evlalix.network;
using valvanor.log;

public static class MsgBattleReportEx {
    /// <summary>
    /// Default card id passed to ReplaceMissingHero for heroes; the elite-enemy helpers pass
    /// MISSING_RAID_BOSS instead.
    /// </summary>
    public const string MISSING_HERO = "nor_hc_0010";
    public const string MISSING_RAID_BOSS = "epi_hc_0014";
    const string BATTLESHIP = "battleship";
    /// <summary>
    /// Card ids from BattleHeroSkillTable split by prefix, built together by ReplaceMissingHero;
    /// null means not built yet, and only localHeroes is checked for that.
    /// </summary>
    static List<string> localHeroes;
    static List<string> localGuardians;
    static List<string> localTraps;
    /// <summary>
    /// Skill ids whose every named effect prefab exists on disk, built on the first call of the
    /// two-string ReplaceMissingSkill.
    /// </summary>
    static List<string> skillsFound;
    /// <summary>
    /// Distinct background words parsed from battle_bg file names, built on the first call of
    /// ReplaceMissingBg(string).
    /// </summary>
    static List<string> localBgs;
    public static readonly Loggerx log = LogManager.GetLogger("Test");


    // UI용으로 Local 시각를 사용한다
    public static void ToLocalTime(this MsgBattleReport report) {
        // A null report is left alone; otherwise the creation time is converted in place.
        if (report == null) return;
        report.Created_at = LocalTime.TimePassedToLocalTime(report.Created_at);
    }

    /// <summary>
    /// Visits attack-side heroes before defense-side ones.
    /// </summary>
    public static void ForEachHero(this MsgBattleReport report, Action<MsgBattleHeroInfo> action) {
        report.Battle_party_attack.ForEachHero(action);
        report.Battle_party_defense.ForEachHero(action);
    }

    /// <summary>
    /// Linear search matching the prisoner's Hero_id; returns the first match, or null when the
    /// list is null or nothing matches.
    /// </summary>
    public static MsgBattlePrisonerInfo GetPrisoner(this MsgBattleReport report, string id) {
        if (report.Battle_prisoner_infos != null) {
            foreach (var info in report.Battle_prisoner_infos) {
                if (info.Prisoner.Hero_id == id)
                    return info;
            }
        }
        return null;
    }

    //
    // Battle
    //
    public static BattlePartyType GetWinner(this MsgBattleReport r) {
        return r.Type_party_winner.ParseEnum<BattlePartyType>();
    }

    public static BattleResultType GetBattleResultType(this MsgBattleReport r) {
        return r.Type_battle_result.ParseEnum<BattleResultType>();
    }

    // 내가 이겼는가
    public static bool AmIWinner(this MsgBattleReport r) {
        MsgBattlePartyInfo my = r.GetMyParty();
        // The XOR is true when exactly one of "attack won" and "my party is the attack party"
        // holds, so its negation is true when both agree. Example: winner DEFENSE and my party is
        // defense gives false ^ false = false, negated to true. A non-entrant falls back to the
        // attack party in GetMyParty and is judged as the attacker.
        return !((r.GetWinner() == BattlePartyType.ATTACK) ^ (my == r.Battle_party_attack));
    }

    public static MsgHero GetDuelPrisoner(this MsgBattleReport r) {
        // A null prisoner id short-circuits to null without searching either party.
        var id = MsgBattleDualInfoEx.GetPrisonerId(r.Battle_dual_info);
        return id == null ? null : r.GetHero(id);
    }

    public static MsgBattlePartyInfo GetWinnerParty(this MsgBattleReport report) {
        // Compares the raw winner string to "ATTACK", so any other value, including null or empty,
        // yields the defense party.
        return report.Type_party_winner == "ATTACK" ? report.Battle_party_attack : report.Battle_party_defense;
    }

    public static MsgBattlePartyInfo GetDuelWinnerParty(this MsgBattleReport report) {
        // Only the attack party is probed for the duel's winning hero id; if it lacks it, the
        // defense party is returned without being checked.
        return report.Battle_party_attack.GetHero(report.Battle_dual_info.Hero_id_winner) != null ? report.Battle_party_attack : report.Battle_party_defense;
    }

    // 내 편 확인
    public static MsgBattlePartyInfo GetMyParty(this MsgBattleReport r) {
        // Matches in a fixed order: lord id on attack, lord id on defense, then legion (family)
        // name on attack, then on defense, so a direct lord match beats a legion match. With no
        // match it logs an error only once the tutorial is over and outside the editor, then falls
        // back to the attack party, which the win, resource and IsOurHero helpers then treat as
        // the player's side.
        string playerId = Net.Instance.GetLord().Id;
        string playerLegion = Net.Instance.GetLord().Family_name;
        if (r.Battle_party_attack != null && r.Battle_party_attack.Lord_id == playerId) return r.Battle_party_attack;
        if (r.Battle_party_defense != null && r.Battle_party_defense.Lord_id == playerId) return r.Battle_party_defense;
        if (r.Battle_party_attack != null && r.Battle_party_attack.Legion_name == playerLegion) return r.Battle_party_attack;
        if (r.Battle_party_defense != null && r.Battle_party_defense.Legion_name == playerLegion) return r.Battle_party_defense;
        if (Singleton<TutorialManager>.Instance.IsOver() && !Platform.isEditor) log.Error(null, "Not entrant");
        return r.Battle_party_attack;
    }

    public static BattlePartyType GetPartyType(this MsgBattleReport r, string heroId) {
        var party = r.GetParty(heroId);
        // GetParty falls back to defense, so an id found in neither party reports DEFENSE.
        return party == r.Battle_party_defense ? BattlePartyType.DEFENSE : BattlePartyType.ATTACK;
    }

    public static MsgBattlePartyInfo GetEnemyParty(this MsgBattleReport r) {
        // Takes the side opposite whatever GetMyParty picked, including its fallback to the attack
        // party.
        return r.GetOppositeParty(r.GetMyParty());
    }

    /// <summary>
    /// Only the attack party is searched, by each hero's before-battle id; any id not found there,
    /// even one absent from both parties, yields the defense party.
    /// </summary>
    public static MsgBattlePartyInfo GetParty(this MsgBattleReport r, string heroId) {
        foreach (var i in r.Battle_party_attack.Hero_infos) {
            if (i.Hero_before.Id == heroId) return r.Battle_party_attack;
        }
        return r.Battle_party_defense;
    }

    public static MsgBattlePartyInfo GetOppositeParty(this MsgBattleReport r, MsgBattlePartyInfo i) {
        // Comparison is by reference, so the argument has to be one of this report's own party
        // instances; anything else reaches Assert.Fail and then null.
        if (r.Battle_party_attack == i) return r.Battle_party_defense;
        if (r.Battle_party_defense == i) return r.Battle_party_attack;

        Assert.Fail(null, "Not reachable {0}", i);
        return null;
    }

    // 전투 승리자가 가져가는 재화
    public static int GetTotalGold(this MsgBattleReport r) {
        // A null pillage list leaves the total at 0.
        int total = 0;
        if (r.Battle_pillage_infos != null) {
            foreach (var i in r.Battle_pillage_infos) total += i.Gold;
        }
        // The sum is signed from the player's view. Example: pillages of 300 and 200 gold give 500
        // when the player's party is the winner party and -500 otherwise.
        return r.GetMyParty() == r.GetWinnerParty() ? total : -total;
    }

    public static int GetTotalFood(this MsgBattleReport r) {
        // Same signed sum as GetTotalGold over the Food field; a null list gives 0.
        int total = 0;
        if (r.Battle_pillage_infos != null) {
            foreach (var i in r.Battle_pillage_infos) total += i.Food;
        }
        return r.GetMyParty() == r.GetWinnerParty() ? total : -total;
    }

    // 특수 승리조건을 통한 보상
    public static int GetTotalGoldReward(this MsgBattleReport r) {
        // Unlike the pillage totals, rewards are not negated for a loser: only entries whose type
        // string equals the GOLD enum name are added, and a null list gives 0.
        int total = 0;
        if (r.Rewards != null) {
            foreach (var i in r.Rewards) {
                if (i.Type_reward == RewardType.GOLD.ToString()) {
                    total += i.Value;
                }
            }
        }
        return total;
    }

    public static int GetTotalFoodReward(this MsgBattleReport r) {
        // Same as GetTotalGoldReward but matching the FOOD enum name.
        int total = 0;
        if (r.Rewards != null) {
            foreach (var i in r.Rewards) {
                if (i.Type_reward == RewardType.FOOD.ToString()) {
                    total += i.Value;
                }
            }
        }
        return total;
    }

    public static MsgHero GetHero(this MsgBattleReport r, string heroId) {
        // Searches attack first and only then defense.
        var result = r.Battle_party_attack.GetHero(heroId);
        if (result == null) {
            result = r.Battle_party_defense.GetHero(heroId);
        }
        return result;
    }

    public static MsgBattleHeroInfo GetBattleHeroInfo(this MsgBattleReport r, string heroId) {
        // Same attack-then-defense lookup as GetHero, returning the battle hero info.
        var result = r.Battle_party_attack.GetBattleHeroInfo(heroId);
        if (result == null) {
            result = r.Battle_party_defense.GetBattleHeroInfo(heroId);
        }
        return result;
    }

    public static bool IsOurHero(this MsgBattleReport r, string heroId) {
        // Membership is checked against the party GetMyParty resolves, so a non-entrant is judged
        // against the attack party.
        var party = r.GetMyParty();
        if (party == null) party = r.GetMyParty();
        return party.GetHero(heroId) != null;
    }

    public static MsgHero GetDuelAttackerHero(this MsgBattleReport report) {
        // The duel stores provoker and provokee ids, not sides, so the attack party is probed for
        // the provoker first, then the provokee; null when it holds neither.
        var h = report.Battle_party_attack.GetHero(report.Battle_dual_info.Hero_id_provoker);
        return h != null ? h : report.Battle_party_attack.GetHero(report.Battle_dual_info.Hero_id_provokee);
    }

    public static MsgHero GetDuelDefenseHero(this MsgBattleReport report) {
        // Mirror of GetDuelAttackerHero on the defense party.
        var h = report.Battle_party_defense.GetHero(report.Battle_dual_info.Hero_id_provoker);
        return h != null ? h : report.Battle_party_defense.GetHero(report.Battle_dual_info.Hero_id_provokee);
    }

    //
    // Missing 처리
    //
    public static void ReplaceMissing(this MsgBattleReport report) {
        // Null reports are ignored; BackwardCompatible runs before any card id is read.
        if (report == null) return;
        report.BackwardCompatible();

        // Maps each hero id to its already replaced before-battle card id for the skill pass;
        // Dictionary.Add throws if one hero id appears twice across the two parties.
        Dictionary<string, string> heroTypeMap = new Dictionary<string, string>();
        if (report.Battle_party_attack != null) {
            foreach (var hi in report.Battle_party_attack.Hero_infos) {
                // Hero_before is read without a null check, while Hero_after is optional and
                // skipped when null; both snapshots go through the same replacement.
                hi.Hero_before.Card_id = ReplaceMissingHero(hi.Hero_before.Card_id, MISSING_HERO);
                if (hi.Hero_after != null) {
                    hi.Hero_after.Card_id = ReplaceMissingHero(hi.Hero_after.Card_id, MISSING_HERO);
                }
                heroTypeMap.Add(hi.Hero_before.Id, hi.Hero_before.Card_id);
            }
        }
        if (report.Battle_party_defense != null) {
            foreach (var hi in report.Battle_party_defense.Hero_infos) {
                hi.Hero_before.Card_id = ReplaceMissingHero(hi.Hero_before.Card_id, MISSING_HERO);
                if (hi.Hero_after != null) {
                    hi.Hero_after.Card_id = ReplaceMissingHero(hi.Hero_after.Card_id, MISSING_HERO);
                }
                heroTypeMap.Add(hi.Hero_before.Id, hi.Hero_before.Card_id);
            }
        }
        // The background is rewritten after the heroes; the initial-state turns and then the
        // battle turns are walked with the map.
        ReplaceMissingBg(report);
        ReplaceMissingSkills(heroTypeMap, report.Battle_initial_infos);
        ReplaceMissingSkills(heroTypeMap, report.Battle_turn_infos);
    }

    static void ReplaceMissingSkills(Dictionary<string, string> heroTypeMap, List<MsgBattleTurnInfo> turns) {
        // A null turn list is skipped.
        if (turns == null) return;
        foreach (MsgBattleTurnInfo turn in turns) {
            ReplaceMissingSkill(heroTypeMap, turn);
        }
    }

    static void ReplaceMissingSkill(Dictionary<string, string> heroTypeMap, MsgBattleTurnInfo turn) {
        if (turn.Effect_infos == null) return;
        foreach (MsgBattleEffectInfo effect in turn.Effect_infos) {
        }
    }

    /// <summary>
    /// An empty id returns null; otherwise the lower-cased id is routed by prefix: guard and trap
    /// ids use their own lists with no default, so a missing one gets a hash-picked substitute, and
    /// all others use the hero list with defaultId, so a missing hero always returns that default.
    /// </summary>
    public static string ReplaceMissingHero(this string cardId, string defaultId = MISSING_HERO) {
        if (cardId.IsEmpty()) return null;
        cardId = cardId.ToLower();
        // All three lists are built in one pass over the table rows, classifying each cardId by
        // its guard or trap prefix and putting the rest in the hero list.
        if (localHeroes == null) {
            localHeroes = new List<string>();
            localGuardians = new List<string>();
            localTraps = new List<string>();
            // 로컬에 없는 몬스터는 기본몬스터로 대체한다
            foreach (var acc in Singleton<BattleHeroSkillTable>.Instance.Rows) {
                var id = acc.cardId;
                if (id.StartsWith("guard")) {
                    localGuardians.Add(id);
                } else if (id.StartsWith("trap")) {
                    localTraps.Add(id);
                } else {
                    localHeroes.Add(id);
                }
            }
        }
        if (cardId.StartsWith("guard") || cardId.StartsWith("WALL")) return ReplaceMissingObj(localGuardians, cardId);
        if (cardId.StartsWith("trap") || cardId.StartsWith("TRAP")) return ReplaceMissingObj(localTraps, cardId);
        // These card ids swap the caller's default for a fixed substitute, used only when the id
        // is not in the local hero list.
        if (cardId.EqualsIgnoreCase("leg_hc_0018")) {
            defaultId = "spe_hc_0015";
        } else if (cardId.EqualsIgnoreCase("leg_hc_0019")) {
            defaultId = "spe_hc_0018";
        } else if (cardId.EqualsIgnoreCase("epi_hc_0021")) {
            defaultId = "nor_hc_0028";
        } else if (cardId.EqualsIgnoreCase("leg_hc_0022")) {
            defaultId = "leg_hc_0013";
        } else if (cardId.EqualsIgnoreCase("leg_hc_0020")) {
            defaultId = "spe_hc_0023";
        } else if (cardId.EqualsIgnoreCase("epi_hc_0022")) {
            defaultId = "leg_hc_0012";
        } else if (cardId.EqualsIgnoreCase("leg_hc_0021")) {
            defaultId = "spe_hc_0023";
        } else if (cardId.EqualsIgnoreCase("npc_002")) {
            defaultId = "npc_002";
        }
        return ReplaceMissingObj(localHeroes, cardId, defaultId);
    }
    // 로컬에서 이를 대체할 영웅을 무작위로 보여준다
    static Dictionary<string, string> missingSkelMap = new Dictionary<string, string>();
    /// <summary>
    /// Resolution order: memo, then the id itself if it is local, then the supplied default
    /// (returned without memoizing), then a substitute picked by hashing the id into the list. With
    /// an empty list and no default the result is null.
    /// </summary>
    static string ReplaceMissingObj(List<string> locals, string heroId, string missingHero=null) {
        var localHeroId = missingSkelMap.Get(heroId);
        if (localHeroId == null) {
            if (locals.Contains(heroId)) { // UI에 사용 될 영웅 spine 데이터는 로컬로 이전 되었는가?
                localHeroId = heroId;
            } else if (missingHero != null) {
                return missingHero;
            } else if (locals.IsNotEmpty()) {
                // Example: a list of 4 ids and a hash of -10 give Abs(-10) % 4 = 2, so locals[2]
                // is chosen and then memoized for that id.
                var index = Mathf.Abs(heroId.GetHashCode()) % locals.Count;
                localHeroId = locals[index];
                log.Warn("Skeleton {0} is missing. {1} is used instead.", heroId, localHeroId);
            }
            missingSkelMap[heroId] = localHeroId;
        }
        return localHeroId;
    }

    // 로컬에서 이를 대체할 영웅을 무작위로 보여준다
    static Dictionary<string, string> skillMap = new Dictionary<string, string>();
    static string ReplaceMissingSkill(string heroType, string skillId) {
        if (skillsFound == null) {
            skillsFound = new List<string>();
            var bigPool = new List<string>();
            // The pool holds every prefab under the skill effect folder as "Prefab/" plus its file
            // name without extension.
            var path = GetFullPath("res/skill_effect/Prefab/");
            foreach (var file in valvanor.asset.AssetUtil.ListFiles(path, null)) {
                if (file.Name.Is(valvanor.io.FileType.PREFAB)) {
                    var name = valvanor.util.PathUtil.GetFileNameWithoutExt(file.Name);
                    bigPool.Add("Prefab/" + name);
                }
            }
            foreach (var i in Singleton<BattleEffectTable>.Instance.Rows) {
                // Rows naming no ready, move or first hit effect are left out entirely.
                if (i.GetReadyEffects().IsEmpty() && i.moveEffectStr.IsEmpty() && i.hitEffect1Str.IsEmpty()) continue;
                // found starts true and is ANDed per effect, so one missing prefab excludes the
                // row, while empty effect names count as present.
                bool found = true;
                foreach(var readyEff in i.GetReadyEffects()) {
                    found &= readyEff.effect.IsEmpty() || bigPool.Contains(readyEff.effect);
                }
                found &= i.moveEffectStr.IsEmpty() || bigPool.Contains(i.moveEffectStr);
                found &= i.hitEffect1Str.IsEmpty() || bigPool.Contains(i.hitEffect1Str);
                if (found) {
                    skillsFound.Add(i.skillId);
                }
            }
        }
        // The table entry for the hero type and skill supplies the memo key; a locally available
        // effect returns the caller's skillId, otherwise a found skill id is picked by hashing the
        // entry's skill id.
        var effects = Singleton<BattleEffectTable>.Instance.GetEffects(heroType, skillId);
        var skillEffectId = skillMap.Get(effects.skillId);
        if (skillEffectId == null) {
            if (skillsFound.Contains(effects.skillId)) { // 이펙트가 로컬에 데이터 있는 경우
                skillEffectId = skillId;
            } else if (skillsFound.IsNotEmpty()) {
                var index = Mathf.Abs(effects.skillId.GetHashCode()) % skillsFound.Count;
                skillEffectId = skillsFound[index];
                Debug.LogWarning(string.Format("Skill Effect {0} is missing. {1} is used instead.", effects.skillId, skillEffectId));
            }
            skillMap[effects.skillId] = skillEffectId;
        }
        return skillEffectId;
    }

    /// <summary>
    /// In the editor, paths resolve under Application.dataPath; elsewhere under the download path's
    /// "_contents" folder.
    /// </summary>
    public static string GetFullPath(string relativePath) {
        if (Platform.isEditor) {
            return valvanor.util.PathUtil.Combine(Application.dataPath, relativePath);
        } else {
            return valvanor.util.PathUtil.Combine(Platform.downloadPath, "_contents", relativePath);
        }
    }

    /// <summary>
    /// An empty area id falls back to the "pvp" background; otherwise the area id is first mapped
    /// through GetOriginAreaId.
    /// </summary>
    public static void ReplaceMissingBg(this MsgBattleReport report) {
        if (report == null) return;
        if (report.Type_area.IsNotEmpty()) {
            report.Type_area = ReplaceMissingBg(ExploreMapScene.GetOriginAreaId(report.Type_area));
        } else {
            report.Type_area = ReplaceMissingBg("pvp");
        }
    }

    static Dictionary<string, string> missingBg = new Dictionary<string, string>();
    /// <summary>
    /// Null becomes empty, and ids are lower-cased before lookup.
    /// </summary>
    public static string ReplaceMissingBg(string id) {
        if (id == null) id = string.Empty;
        id = id.ToLower();
        if (localBgs == null) {
            // The pattern captures word characters after "bg_", and a HashSet removes repeats;
            // example: a file named bg_desert.png yields desert, because \w stops at the dot.
            var nameRegex = new Regex(@"bg_(?<word>\w+)");
            var path = GetFullPath("res/download/battle_bg/");
            var wordSet = new HashSet<string>();
            foreach (var file in valvanor.asset.AssetUtil.ListFiles(path, null)) {
                Match match = nameRegex.Match(file.Name);
                var word = match.Groups["word"];
                if (word != null) {
                    wordSet.Add(word.Value);
                }
            }
            localBgs = new List<string>(wordSet);
        }
        var localId = missingBg.Get(id);
        // With no local backgrounds the result is null and nothing is memoized; otherwise a local
        // id maps to itself and any other id to a hash-picked background, memoized per id.
        if (localId == null && localBgs.IsNotEmpty()) {
            if (localBgs.Contains(id)) {
                localId = id;
            } else if (localBgs.IsNotEmpty()) {
                var index = Mathf.Abs(id.GetHashCode()) % localBgs.Count;
                localId = localBgs[index];
                Debug.LogWarning(string.Format("Bg {0} is missing. {1} is used instead", id, localId));
            }
            missingBg[id] = localId;
        }
        return localId;
    }


    /// <summary>
    /// The next ReplaceMissingHero rebuilds the lists from the table and starts a fresh memo.
    /// </summary>
    public static void Reset() {
        localHeroes = null;
        localGuardians = null;
        localTraps = null;
        missingSkelMap = new Dictionary<string, string>();
    }

    /// <summary>
    /// Attack party first, then defense; null parties are skipped in the helper.
    /// </summary>
    public static void BackwardCompatible(this MsgBattleReport r) {
        BackwardCompatible(r.Battle_party_attack);
        BackwardCompatible(r.Battle_party_defense);
    }

    static void BackwardCompatible(MsgBattlePartyInfo p) {
        if (p == null) return;
        // Each hero's before snapshot and, when present, its after snapshot are updated, and the
        // party's head hero last.
        foreach (var hero in p.Hero_infos) {
            hero.Hero_before.BackwradCompatible();
            if (hero.Hero_after != null) hero.Hero_after.BackwradCompatible();
        }
        p.Head_hero.BackwradCompatible();
    }
}
