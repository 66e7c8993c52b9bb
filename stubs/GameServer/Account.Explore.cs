// Server stand-in: the explore map of the one account. Six areas of the NORMAL mode (the first
// open), three fields an area (field ids 1-3, 11-13..., as the client's ExploreAreaId numbers them,
// the first open), a few spawns a field and a boss; a party is set out on a field and recalled. A
// random ship, a worm hole or a black hole is on a field only where a caller puts one (PutShip...).
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		static readonly string[] AREA_IDS = { "ADELLAN", "LYNN", "PHANTEIM", "WINCHESTER", "CHAOS", "GRAVEYARD" };
		public const int SPAWNS_A_FIELD = 3;

		public List<MsgAreaSimple> Areas { get { return (List<MsgAreaSimple>)state["Area_simples"]; } }
		public List<MsgParty> Parties { get { return (List<MsgParty>)state["Parties"]; } }
		public List<MsgField> ExploreFields { get { return (List<MsgField>)state["Fields"]; } }
		readonly Dictionary<string, List<MsgSpawn>> spawns = new Dictionary<string, List<MsgSpawn>>();
		// The other lord whose random ship is on each field.
		readonly Dictionary<string, string> shipLords = new Dictionary<string, string>();

		void AddExplore(string resFolder)
		{
			var areas = new List<MsgAreaSimple>();
			var fields = new List<MsgField>();
			for (int i = 0; i < AREA_IDS.Length; i++)
			{
				var area = new MsgAreaSimple();
				area.Area_id = area.Name = AREA_IDS[i];
				area.Mode = "NORMAL";
				area.Stage = area.Round = 1;
				area.Is_locked = i > 0;
				areas.Add(area);
				for (int f = 1; f <= 3; f++)
				{
					var field = new MsgField();
					field.Field_id = (i * 10 + f).ToString();
					field.Name = area.Area_id + " " + f;
					field.Field_mode = "NORMAL";
					field.Is_locked = f > 1;
					field.Pioneer_point_max = SPAWNS_A_FIELD;
					field.Boss_hero = new MsgHero();
					field.Boss_hero.Id = "boss-" + field.Field_id;
					field.Boss_hero.Card_id = FirstCardId(resFolder);
					field.Boss_hero.Level = 1;
					field.Boss_hero.Hp = field.Boss_hero.Hp_max = 100;
					// The three rewards of the clear's random pick.
					field.Random_rewards = new List<MsgReward>();
					for (int r = 1; r <= 3; r++)
					{
						field.Random_rewards.Add(new MsgReward { Id = "GOLD", Type_reward = "GOLD", Name = "GOLD", Value = 10 * r });
					}
					fields.Add(field);
					NewRound(field);
				}
			}
			// Past the first tutorial every field may be entered, and its party called back from the explore scene.
			Lord.Unlocked_buttons.Add("field_all");
			Lord.Unlocked_buttons.Add("retreat_btn");
			state["Area_simples"] = areas;
			state["Fields"] = fields;
			changes["land/area"] = (q, r) => ((MsgLandAreaResponse)r).Fields = ExploreFields.FindAll(f => AreaOf(f.Field_id) == ((MsgLandAreaRequest)q).Area_id);
			changes["land/setparty"] = (q, r) => SetParty((MsgLandSetpartyRequest)q, (MsgLandSetpartyResponse)r);
			changes["land/spawns"] = (q, r) => Spawns(((MsgLandSpawnsRequest)q).Field_id, (MsgLandSpawnsResponse)r);
			changes["land/pioneer"] = (q, r) => Pioneer((MsgLandPioneerRequest)q, (MsgLandPioneerResponse)r);
			changes["land/fieldproceed"] = (q, r) => Proceed(((MsgLandFieldproceedRequest)q).Field_id, (MsgLandFieldproceedResponse)r);
			changes["land/recall"] = (q, r) => Recall(((MsgLandRecallRequest)q).Field_id, (MsgLandRecallResponse)r);
			// The ship's lord is followed (a friend at once), sent away, or, a friend, exchanges envoys; each sends the ship off.
			changes["land/shipfollow"] = (q, r) => ((MsgLandShipfollowResponse)r).Field = ShipGone(((MsgLandShipfollowRequest)q).Field_id, id => Follow(id));
			changes["land/shipleave"] = (q, r) => ((MsgLandShipleaveResponse)r).Field = ShipGone(((MsgLandShipleaveRequest)q).Field_id, null);
			changes["land/shipexchange"] = (q, r) => ((MsgLandShipexchangeResponse)r).Field = ShipGone(((MsgLandShipexchangeRequest)q).Field_id, id => Exchange(Friend(id), new MsgFriendExchangeResponse()));
			changes["land/shipfight"] = (q, r) => ShipFight((MsgLandShipfightRequest)q, (MsgLandShipfightResponse)r);
			changes["land/shipfightdone"] = (q, r) => ShipFightDone(((MsgLandShipfightdoneRequest)q).Field_id, (MsgLandShipfightdoneResponse)r);
			changes["land/wormhole"] = (q, r) => Wormhole((MsgLandWormholeRequest)q, (MsgLandWormholeResponse)r);
			changes["land/blackhole"] = (q, r) => Blackhole((MsgLandBlackholeRequest)q, (MsgLandBlackholeResponse)r);
		}

		/// <summary>A random ship of another lord of the planet (the last) puts in at the field, for an hour, with his head hero aboard.</summary>
		public void PutShip(MsgField field)
		{
			MsgLegionMember lord = lords[lords.Count - 1];
			var ship = new MsgRandomShip { Name = lord.Name, Level = lord.Level, Card_id = lord.Head_hero.Card_id, Lord_desc = "Ahoy", Legion_id = "none", Time_limit = 3600, Expires_in = 3600 };
			ship.Is_friend = Friends.Exists(f => f.Member.Id == lord.Id);
			ship.Send_lp = 1;
			ship.Fight_reward = new MsgReward { Id = "GOLD", Type_reward = "GOLD", Name = "GOLD", Value = 50 };
			var hero = new MsgHero { Id = "ship-" + field.Field_id, Card_id = lord.Head_hero.Card_id, Level = 5, Hp = 100, Hp_max = 100 };
			ship.Heroes = new List<MsgHero> { hero };
			field.Random_ship = ship;
			shipLords[field.Field_id] = lord.Id;
		}

		/// <summary>The ship leaves the field, after what its lord is done with (his id).</summary>
		MsgField ShipGone(string fieldId, Action<string> withLord)
		{
			MsgField field = Field(fieldId);
			if (field.Random_ship == null)
			{
				throw new GameError("EC_SHIP", "No ship on field " + fieldId);
			}
			if (withLord != null)
			{
				withLord(shipLords[fieldId]);
			}
			field.Random_ship = null;
			return field;
		}

		/// <summary>The field's party fights the ship's hero and wins; the ship waits with the battle's id until its "done".</summary>
		void ShipFight(MsgLandShipfightRequest request, MsgLandShipfightResponse response)
		{
			MsgField field = Field(request.Field_id);
			MsgRandomShip ship = field.Random_ship;
			if (ship == null || !string.IsNullOrEmpty(ship.Battle_id))
			{
				throw new GameError("EC_SHIP", "No ship to fight on field " + field.Field_id);
			}
			List<string> heroIds = request.Hero_ids != null && request.Hero_ids.Count > 0 ? request.Hero_ids : Party(field.Field_id).Hero_ids;
			response.Report = WonFight(field.Field_id, heroIds, request.Slot_ids, shipLords[field.Field_id], ship.Name, ship.Heroes[0], "NORMAL", new List<MsgReward> { ship.Fight_reward });
			response.Battle_id = ship.Battle_id = "battle-" + (++battleSeq);
			response.Field = field;
		}

		/// <summary>Ends the ship's fight (its report kept, its reward to the lord); the beaten ship leaves.</summary>
		void ShipFightDone(string fieldId, MsgLandShipfightdoneResponse response)
		{
			response.Report_id = FightDone(fieldId);
			response.Report = Reports[response.Report_id];
			response.Field = ShipGone(fieldId, null);
			response.Lord = Lord;
			response.Parties = Parties;
			response.Party_heroes = response.Report.Battle_party_attack.Hero_infos.Select(h => h.Hero_after).ToList();
		}

		/// <summary>A worm hole opens on the field, for an hour.</summary>
		public void PutWormhole(MsgField field)
		{
			field.Worm_hole = new MsgWormHole { Reduce_time = 600, Time_limit = 3600, Expires_in = 3600 };
		}

		/// <summary>The worm hole closes: with a recall the field's party goes through it and is home at once.</summary>
		void Wormhole(MsgLandWormholeRequest request, MsgLandWormholeResponse response)
		{
			MsgField field = Field(request.Field_id);
			if (field.Worm_hole == null)
			{
				throw new GameError("EC_WORMHOLE", "No worm hole on field " + field.Field_id);
			}
			field.Worm_hole = null;
			if (request.Recall)
			{
				MsgParty party = Party(field.Field_id);
				Parties.Remove(party);
				response.Recalled_heroes = party.Hero_ids.Select(Hero).ToList();
				response.Parties = Parties;
				response.Tasks = Tasks;
			}
			response.Field = field;
			response.Lord = Lord;
		}

		/// <summary>A black hole of one round opens on the field, for an hour; it takes gold to enter.</summary>
		public void PutBlackHole(MsgField field)
		{
			field.Black_hole = new MsgBlackHole { Name = "Black hole", Round_remains = 1, Time_limit = 3600, Expires_in = 3600 };
			field.Black_hole.Cost = new MsgCost { Type_cost = "GOLD", Cost_id = "GOLD", Cost_name = "GOLD", Need_count = 100 };
		}

		/// <summary>
		/// Entering the black hole charges its cost and turns the field to its black hole spawns, each
		/// worth one point (its combo count less one, as the client counts them there); staying out
		/// closes the hole.
		/// </summary>
		void Blackhole(MsgLandBlackholeRequest request, MsgLandBlackholeResponse response)
		{
			MsgField field = Field(request.Field_id);
			MsgBlackHole hole = field.Black_hole;
			if (hole == null || field.Field_mode != "NORMAL" || request.Enter && Lord.Gold < hole.Cost.Need_count)
			{
				throw new GameError("EC_BLACKHOLE", "The black hole of field " + field.Field_id + " can't be entered");
			}
			if (request.Enter)
			{
				Lord.Gold -= hole.Cost.Need_count;
				field.Field_mode = "BLACK_HOLE";
				NewRound(field);
				field.Pioneer_point_max = SPAWNS_A_FIELD - 1;
				spawns[field.Field_id].ForEach(s => s.Rewards[0].Combo_count = 2);
			}
			else
			{
				field.Black_hole = null;
			}
			response.Field = field;
			response.Spawns = spawns[field.Field_id];
			response.Lord = Lord;
		}

		/// <summary>The black hole's round is over (its fever): at the last the field is back to its plain exploring.</summary>
		void BlackHoleRoundOver(MsgField field)
		{
			if (--field.Black_hole.Round_remains > 0)
			{
				NewRound(field);
				return;
			}
			field.Black_hole = null;
			field.Field_mode = "NORMAL";
			field.Pioneer_point_max = SPAWNS_A_FIELD;
			NewRound(field);
		}

		/// <summary>An event on a field or an area (a boss, a super boss, a ship, a worm hole...), there only when this file puts one there.</summary>
		static bool IsEvent(System.Reflection.PropertyInfo property)
		{
			return (property.DeclaringType == typeof(MsgAreaSimple) || property.DeclaringType == typeof(MsgField))
				&& (typeof(Thrift.Protocol.TBase).IsAssignableFrom(property.PropertyType) && property.Name != "Boss_hero" || property.Name == "Super_boss_card_id");
		}

		static string AreaOf(string fieldId)
		{
			int id;
			int.TryParse(fieldId, out id);
			return id > 0 && id <= AREA_IDS.Length * 10 ? AREA_IDS[(id - 1) / 10] : "OVERVIEW";
		}

		public MsgField Field(string fieldId)
		{
			MsgField field = ExploreFields.Find(f => f.Field_id == fieldId);
			if (field == null)
			{
				throw new GameError("EC_FIELD", "No field " + fieldId);
			}
			return field;
		}

		MsgParty Party(string fieldId)
		{
			MsgParty party = Parties.Find(p => p.Field_id == fieldId);
			if (party == null)
			{
				throw new GameError("EC_PARTY", "No party on field " + fieldId);
			}
			return party;
		}

		/// <summary>Sets a party of the lord's heroes out on an open field; a hero already out or a locked field is refused.</summary>
		void SetParty(MsgLandSetpartyRequest request, MsgLandSetpartyResponse response)
		{
			MsgField field = Field(request.Field_id);
			List<MsgHero> heroes = (request.Hero_ids ?? new List<string>()).Select(Hero).ToList();
			if (field.Is_locked || heroes.Count == 0 || heroes.Any(h => Parties.Exists(p => p.Hero_ids.Contains(h.Id))) || Parties.Exists(p => p.Field_id == field.Field_id))
			{
				throw new GameError("EC_PARTY", "The party can't go to field " + field.Field_id);
			}
			var party = new MsgParty();
			party.Field_id = field.Field_id;
			party.Area_id = party.Area_name = AreaOf(field.Field_id);
			party.Hero_ids = heroes.Select(h => h.Id).ToList();
			Parties.Add(party);
			response.Parties = Parties;
			response.New_heroes = heroes;
		}

		void Spawns(string fieldId, MsgLandSpawnsResponse response)
		{
			response.Field = Field(fieldId);
			response.Spawns = spawns[fieldId];
			response.Prison_info = new MsgPrisonInfo();
		}

		/// <summary>
		/// Clears the spawns at the request's positions by the field's party, as the client has
		/// already counted them: each spawn's gold or food goes to the lord, its develop points to the
		/// field (in a black hole its combo count less one), its action points are spent, and the
		/// answer names what each gave. A position holding no spawn is passed over. Clears in a fully
		/// explored black hole are its fever, which ends its round.
		/// </summary>
		void Pioneer(MsgLandPioneerRequest request, MsgLandPioneerResponse response)
		{
			MsgField field = Field(request.Field_id);
			Party(field.Field_id);
			List<MsgSpawn> list = spawns[field.Field_id];
			bool blackHole = field.Field_mode == "BLACK_HOLE", fever = blackHole && field.Pioneer_point >= field.Pioneer_point_max;
			foreach (int position in request.Positions ?? new List<int>())
			{
				MsgSpawn spawn = list.Find(s => s.Position == position);
				if (spawn == null)
				{
					continue;
				}
				list.Remove(spawn);
				MsgSpawnReward reward = spawn.Rewards[0];
				Lord.Gold += reward.Type_reward == "GOLD" ? reward.Reward_value : 0;
				Lord.Food += reward.Type_reward == "FOOD" ? reward.Reward_value : 0;
				Lord.Action_point -= spawn.Need_action_point;
				field.Pioneer_point += blackHole ? reward.Combo_count - 1 : reward.Develop;
				var gain = new MsgPioneerGain();
				gain.Type_spawn_gain = reward.Type_reward;
				gain.Gain_amount = reward.Reward_value;
				gain.Added_pioneer_point = reward.Develop;
				gain.Message = reward.Message;
				response.Gains.Add(gain);
			}
			if (fever)
			{
				BlackHoleRoundOver(field);
			}
			field.Spawn_count = spawns[field.Field_id].Count;
			response.Field = field;
			response.Spawns = spawns[field.Field_id];
			response.Lord = Lord;
		}

		/// <summary>A fully explored field proceeds to its boss, who guards it with the field's boss hero.</summary>
		void Proceed(string fieldId, MsgLandFieldproceedResponse response)
		{
			MsgField field = Field(fieldId);
			Party(fieldId);
			if (field.Pioneer_point >= field.Pioneer_point_max && field.Field_boss == null)
			{
				field.Field_boss = new MsgDevan();
				field.Field_boss.Name = field.Boss_hero.Card_id;
				field.Field_boss.Level = field.Boss_hero.Level;
				field.Field_boss.Hp = field.Field_boss.Hp_max = (int)field.Boss_hero.Hp_max;
				field.Field_boss.Heroes = new List<MsgHero> { field.Boss_hero };
			}
			response.Field = field;
			response.Spawns = spawns[fieldId];
		}

		/// <summary>The field's next round: its spawns anew, unexplored, no boss.</summary>
		public void NewRound(MsgField field)
		{
			field.Spawn_count = field.Original_spawn_count = SPAWNS_A_FIELD;
			field.Pioneer_point = 0;
			field.Field_boss = null;
			var list = new List<MsgSpawn>();
			for (int s = 0; s < SPAWNS_A_FIELD; s++)
			{
				var spawn = new MsgSpawn();
				spawn.Position = s;
				spawn.Name = "spawn " + s;
				spawn.Type_location = "LOCATION_" + s;
				spawn.Need_action_point = spawn.Grade = 1;
				var reward = new MsgSpawnReward();
				reward.Type_reward = reward.Type_reward_premium = "GOLD";
				reward.Reward_value = reward.Reward_value_premium = 10;
				reward.Message = reward.Message_premium = "GOLD +10";
				reward.Develop = reward.Combo_count = 1;
				spawn.Rewards = new List<MsgSpawnReward> { reward };
				list.Add(spawn);
			}
			spawns[field.Field_id] = list;
		}

		/// <summary>Calls the party back from its field.</summary>
		void Recall(string fieldId, MsgLandRecallResponse response)
		{
			MsgParty party = Party(fieldId);
			Parties.Remove(party);
			response.Field = Field(fieldId);
			response.Heroes = party.Hero_ids.Select(Hero).ToList();
			response.Parties = Parties;
		}
	}
}
