// Server stand-in: the level of the unit each hero leads (its unit of the setting's World_units, at
// level 1 to start) and the upgrade that raises it a level for the gold of that level's info; from
// UNIT_TIER_LEVEL on, an upgrade to one of its next units advances the hero to that unit at level 1,
// for the gold of the new unit's first level.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		const int UNIT_TIER_LEVEL = 3;
		readonly Dictionary<string, MsgUnit> heroUnits = new Dictionary<string, MsgUnit>();

		void UnitState()
		{
			changes.Add("hero/unitupgradeinfo", (q, r) => UnitInfo(Hero(((MsgHeroUnitupgradeinfoRequest)q).Hero_id), (MsgHeroUnitupgradeinfoResponse)r));
			changes.Add("hero/unitupgrade", (q, r) => UpgradeUnit((MsgHeroUnitupgradeRequest)q, (MsgHeroUnitupgradeResponse)r));
		}

		/// <summary>The unit the hero leads, at the hero's level of it.</summary>
		public MsgUnit HeroUnit(MsgHero hero)
		{
			MsgUnit unit;
			if (!heroUnits.TryGetValue(hero.Id, out unit))
			{
				MsgUnit kind = ((MsgSetting)state["Setting"]).World_units.Find(u => u.Unit_id == hero.Unit.Unit_id);
				if (kind == null)
				{
					throw new GameError("EC_UNIT", "No unit " + hero.Unit.Unit_id);
				}
				unit = Copy(kind);
				unit.Level = 1;
				heroUnits[hero.Id] = unit;
			}
			return unit;
		}

		void UnitInfo(MsgHero hero, MsgHeroUnitupgradeinfoResponse response)
		{
			response.Hero_unit = new MsgHeroUnit();
			response.Hero_unit.Unit = HeroUnit(hero);
			response.Hero_unit.Next_units = new List<MsgUnit>();
		}

		void UpgradeUnit(MsgHeroUnitupgradeRequest request, MsgHeroUnitupgradeResponse response)
		{
			MsgHero hero = Hero(request.Hero_id);
			MsgUnit unit = HeroUnit(hero);
			bool advance = unit.Next_unit_ids.Contains(request.Unit_id) && unit.Level >= UNIT_TIER_LEVEL;
			if (!advance && (request.Unit_id != unit.Unit_id && !unit.Next_unit_ids.Contains(request.Unit_id) || unit.Level >= unit.Level_info.Count))
			{
				throw new GameError("EC_UNIT", "No upgrade to " + request.Unit_id);
			}
			MsgUnit nextUnit = advance ? ((MsgSetting)state["Setting"]).World_units.Find(u => u.Unit_id == request.Unit_id) : unit;
			MsgUnitLevel next = nextUnit.Level_info[advance ? 0 : unit.Level];
			if (Lord.Gold < next.Need_gold || Lord.Food < next.Need_food)
			{
				throw new GameError("EC_RESOURCE", "Not enough gold or food");
			}
			Lord.Gold -= next.Need_gold;
			Lord.Food -= next.Need_food;
			if (advance)
			{
				unit = heroUnits[hero.Id] = Copy(nextUnit);
				unit.Level = 1;
				hero.Unit.Unit_id = hero.Unit.Name = unit.Unit_id;
			}
			else
			{
				unit.Level++;
			}
			response.Is_success = true;
			response.Unit = unit;
			response.Hero = hero;
		}
	}
}
