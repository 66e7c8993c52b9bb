// Battle messages: the parts of a battle report (parties, heroes, turns, skills, targets, effects)
// that the battle player (com/evlalix/fsm), the report popups and CsvBattleServer read and build.

struct MsgBattleBonusInfo {
  1: string type
  2: i32 value
}

struct MsgBattleDualInfo {
  1: string hero_id_provoker
  2: string hero_id_provokee
  3: string hero_id_winner
  4: string status_hero_loser
  5: i32 pow_provoker
  6: i32 pow_provokee
  7: i32 pow_bonus_provoker
  8: i32 pow_bonus_provokee
  9: i32 atk_bonus_winner_party
}

struct MsgBattleEffectInfo {
  1: string actor_id
  2: string status_type
  3: list<MsgBattleTargetInfo> target_infos
}

struct MsgBattleEffectTypeInfo {
  1: string type
  2: i32 value
}

struct MsgBattleGlobalEffect {
  1: string effect_id
}

struct MsgBattleHeroInfo {
  1: i32 slot_id
  2: string type_hero
  3: MsgHero hero_before
  4: MsgHero hero_after
  5: i64 total_damage
  6: i32 add_exp
  7: i32 add_fame
  8: MsgBattleTraitInfo trait_info
}

struct MsgBattlePartyInfo {
  1: string lord_id
  2: string lord_name
  3: i32 lord_level
  4: string legion_name
  5: MsgHero head_hero
  6: list<string> hero_ids
  7: list<MsgBattleHeroInfo> hero_infos
  8: i32 unit_count_before
  9: i32 unit_count_after
  10: i32 unit_count_max
  11: i32 medal_acquired
  12: i32 fame_acquired
  13: i64 hp_before
  14: i64 hp_after
  15: i64 hp_max
}

struct MsgBattlePillageInfo {
  1: string hero_id
  2: i32 gold
  3: i32 food
}

struct MsgBattlePrisoner {
  1: string hero_id
  2: string card_id
  3: string grade
  4: i32 level
  5: string name
  6: string nick
}

struct MsgBattleSiegeInfo {
}

struct MsgBattleSkillActorInfo {
  1: string hero_id
  2: string skill_id
  3: string skill_name
  4: MsgBattleBonusInfo bonus_info
  5: list<MsgBattleStatusInfo> status_infos
}

struct MsgBattleSkillInfo {
  1: MsgBattleSkillActorInfo actor_info
  2: list<MsgBattleTargetInfo> target_infos
}

struct MsgBattleStatusInfo {
  1: string status_type
  2: i32 turn
  3: string condition
}

struct MsgBattleTargetInfo {
  1: string hero_id
  2: i32 group_id
  3: MsgBattleEffectTypeInfo type_info
  4: MsgBattleBonusInfo bonus_info
  5: list<MsgBattleStatusInfo> status_infos
  6: i64 hp_remains
  7: i32 shield_remains
}

struct MsgBattleTraitInfo {
  1: string id
  2: i32 mana
  3: i32 mana_max
}

struct MsgBattleTrapInfo {
  1: i32 level
  2: list<MsgBattleTargetInfo> target_infos
}

struct MsgBattleTurnActorInfo {
  1: string hero_id
  2: list<MsgBattleStatusInfo> status_infos
  3: MsgBattleTraitInfo trait_info
}

struct MsgBattleTurnInfo {
  1: MsgBattleTurnActorInfo actor_info
  2: list<MsgBattleSkillInfo> skill_infos
  3: list<MsgBattleEffectInfo> effect_infos
}

struct MsgBattleWallInfo {
  1: string id
  2: i32 level
  3: i64 hp_max
}
