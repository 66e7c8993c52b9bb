// Server stand-in: the portal (the legions' war map) of the one account, and the lord's defenders.
// Four spots: the lord's city, the rival's city (of the rival's legion), an ally's city and a
// neutral spot that the lord's heroes hold. portal/scout shows a spot's defenders (the lord's own
// city: the defenders that hero/defend sets); portal/attack sends the lord's heroes along the path
// from its city, a won battle against the defenders whose report is built from the two parties (a
// city falls, a neutral spot is the lord's, deployed with the heroes; an empty neutral spot is taken
// without a fight); portal/retreat brings the heroes home from a held neutral spot, which stands
// empty; portal/trade sends a trade ship to an ally's city, whose goods portal/tradereceive hands
// the lord once the ship is home, named in the trade history; the war fog, the treasures under it,
// the negotiation and the neutral spot's harvest move what they name. A cleared fog shows the
// treasures under it.
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgPortalSpot> Spots { get { return (List<MsgPortalSpot>)state["Spots"]; } }
		public MsgPortal Portal { get { return (MsgPortal)state["Portal"]; } }
		public List<MsgPortalTradeShip> TradeShips { get { return (List<MsgPortalTradeShip>)state["Trade_ships"]; } }
		public List<MsgPortalTradeHistory> TradeHistories { get { return (List<MsgPortalTradeHistory>)state["Histories"]; } }
		public List<MsgPortalWarfog> Warfogs { get { return (List<MsgPortalWarfog>)state["Warfogs"]; } }
		/// <summary>The treasures not taken, under a fog or shown where their fog is cleared.</summary>
		public List<MsgPortalTreasure> Treasures { get { return (List<MsgPortalTreasure>)state["Treasures"]; } }
		/// <summary>The heroes that stand on each spot, and their slots.</summary>
		public readonly Dictionary<string, List<MsgHero>> SpotHeroes = new Dictionary<string, List<MsgHero>>();
		readonly Dictionary<string, List<int>> spotSlots = new Dictionary<string, List<int>>();
		/// <summary>The lord's defenders (hero/defend): hero ids, their slots, the commander.</summary>
		public readonly List<string> DefendHeroIds = new List<string>();
		public readonly List<int> DefendSlotIds = new List<int>();
		public readonly List<string> DefendCommanderIds = new List<string>();
		public int TradeSeconds = 600;
		// The trade under way: its ship's end, and the trade the lord receives once it is home.
		MsgPortalTrade trade;
		DateTime tradeEnd;
		int tradeSeq;

		/// <summary>The portal as it stands at first (the tests start from it).</summary>
		public void PortalState()
		{
			SpotHeroes.Clear();
			spotSlots.Clear();
			trade = null;
			TradeSeconds = 600;
			MsgLegion rivalLegion = ((List<MsgLegion>)state["Legions"])[0];
			MsgLegionMember rival = Arena.Opponent.Opp_lord;
			MsgPortalSpot city = Spot("spot-city", "CITY", Lord.Id, Lord.Name);
			city.Is_friendly = city.Is_passable = true;
			MsgPortalSpot rivalCity = Spot("spot-rival", "CITY", rival.Id, rival.Name);
			rivalCity.Legion_id = rivalLegion.Id;
			rivalCity.Legion_name = rivalLegion.Name;
			rivalCity.Need_morale = 1;
			rivalCity.Medal = 10;
			MsgPortalSpot ally = Spot("spot-ally", "CITY", lords[1].Id, lords[1].Name);
			ally.Is_friendly = ally.Is_passable = true;
			var allyHero = (MsgHero)Arena.Opponent.Heroes[0].Clone();
			allyHero.Id = "hero-ally-1";
			MsgPortalSpot neutral = Spot("spot-neutral", "NEUTRAL", Lord.Id, "Mine");
			neutral.Effect = "SPOT_MINE";
			neutral.Is_friendly = neutral.Is_deployed = true;
			neutral.Conqueror = Lord.Name;
			neutral.Production_time = 3600;
			neutral.Can_harvest = true;
			state["Spots"] = new List<MsgPortalSpot> { city, rivalCity, ally, neutral };
			SpotHeroes[rivalCity.Id] = new List<MsgHero>(Arena.Opponent.Heroes);
			SpotHeroes[ally.Id] = new List<MsgHero> { allyHero };
			SpotHeroes[neutral.Id] = new List<MsgHero> { Heroes[0] };
			neutral.Occupied_hero_card_id = Heroes[0].Card_id;
			// The defenders as an answer sends them: whole records (their grade, their unit).
			foreach (MsgHero hero in SpotHeroes.Values.SelectMany(h => h))
			{
				Fill(hero, 1, new HashSet<Type> { typeof(MsgHero) });
			}
			state["Portal"] = new MsgPortal { Effects = new List<MsgPortalEffect>() };
			state["Trade_ships"] = new List<MsgPortalTradeShip>();
			// The ally's trade to the lord, an hour ago.
			state["Histories"] = new List<MsgPortalTradeHistory> { new MsgPortalTradeHistory { Opposite_id = ally.Lord_id, Time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 3600 } };
			var fog = new MsgPortalWarfog { Id = "fog-1", Is_removable = true };
			fog.Cost = new MsgCost { Type_cost = "GOLD", Cost_id = "GOLD", Cost_name = "GOLD", Need_count = 100 };
			state["Warfogs"] = new List<MsgPortalWarfog> { fog };
			// A treasure under the fog, and one where a fog (fog-2) is cleared.
			state["Treasures"] = new List<MsgPortalTreasure> { new MsgPortalTreasure { Id = "treasure-1", Warfog_id = fog.Id, Position = 0 }, new MsgPortalTreasure { Id = "treasure-2", Warfog_id = "fog-2", Position = 0 } };

			changes["portal/index"] = (q, r) => PortalIndex((MsgPortalIndexResponse)r);
			changes["portal/scout"] = (q, r) => Scout(PortalSpot(((MsgPortalScoutRequest)q).Spot_id), (MsgPortalScoutResponse)r);
			changes["portal/attack"] = (q, r) => AttackSpot((MsgPortalAttackRequest)q, (MsgPortalAttackResponse)r);
			changes["portal/retreat"] = (q, r) => RetreatSpot(PortalSpot(((MsgPortalRetreatRequest)q).Spot_id), (MsgPortalRetreatResponse)r);
			changes["portal/tradeinfo"] = (q, r) => { ((MsgPortalTradeinfoResponse)r).Rewards = new List<MsgReward> { Reward("GOLD", 200) }; ((MsgPortalTradeinfoResponse)r).Need_time = TradeSeconds; };
			changes["portal/trade"] = (q, r) => Trade(PortalSpot(((MsgPortalTradeRequest)q).Spot_id), (MsgPortalTradeResponse)r);
			changes["portal/tradereceive"] = (q, r) => TradeReceive(((MsgPortalTradereceiveRequest)q).Trade_id, (MsgPortalTradereceiveResponse)r);
			changes["portal/warfog"] = (q, r) => Warfog(((MsgPortalWarfogRequest)q).Warfog_id, (MsgPortalWarfogResponse)r);
			changes["portal/treasure"] = (q, r) => Treasure(((MsgPortalTreasureRequest)q).Treasure_ids, (MsgPortalTreasureResponse)r);
			changes["portal/negoinfo"] = (q, r) => NegoInfo(PortalSpot(((MsgPortalNegoinfoRequest)q).Spot_id), (MsgPortalNegoinfoResponse)r);
			changes["portal/negotiate"] = (q, r) => Negotiate((MsgPortalNegotiateRequest)q, (MsgPortalNegotiateResponse)r);
			changes["portal/harvest"] = (q, r) => HarvestSpot(PortalSpot(((MsgPortalHarvestRequest)q).Spot_id), (MsgPortalHarvestResponse)r);
			changes["hero/defendinfo"] = (q, r) => DefendInfo((MsgHeroDefendinfoResponse)r);
			changes["hero/defend"] = (q, r) => Defend((MsgHeroDefendRequest)q);
		}

		static MsgPortalSpot Spot(string id, string type, string lordId, string name)
		{
			return new MsgPortalSpot { Id = id, Type_spot = type, Lord_id = lordId, Name = name, Level = 1, Desc = "", Effect = "", Wall_durability = 100, Wall_durability_max = 100, Gold = 100, Food = 100, Conqueror = "" };
		}

		MsgPortalSpot PortalSpot(string id)
		{
			MsgPortalSpot spot = Spots.Find(s => s.Id == id);
			if (spot == null)
			{
				throw new GameError("EC_PORTAL_SPOT", "No spot " + id);
			}
			return spot;
		}

		MsgPortalSpot LordCity { get { return Spots.Find(s => s.Type_spot == "CITY" && s.Lord_id == Lord.Id); } }

		/// <summary>The index: the lord's city and spots in the lord's legion, the ships' times, the trade once its ship is home.</summary>
		void PortalIndex(MsgPortalIndexResponse response)
		{
			foreach (MsgPortalSpot spot in Spots.Where(s => s.Lord_id == Lord.Id))
			{
				spot.Legion_id = Lord.Legion_id;
				spot.Legion_name = ((MsgLegion)state["Legion"]).Name;
			}
			LordCity.Level = Lord.Level;
			int left = (int)Math.Ceiling((tradeEnd - DateTime.UtcNow).TotalSeconds);
			TradeShips.ForEach(s => s.Time_remains = Math.Max(0, left));
			if (trade != null && left <= 0)
			{
				TradeShips.Clear();
				response.Trade = trade;
			}
			response.Trade_ships = TradeShips;
			response.Treasures = ShownTreasures();
		}

		List<MsgPortalTreasure> ShownTreasures()
		{
			return Treasures.Where(t => !Warfogs.Exists(f => f.Id == t.Warfog_id)).ToList();
		}

		void Scout(MsgPortalSpot spot, MsgPortalScoutResponse response)
		{
			if (spot == LordCity)
			{
				response.Heroes = DefendHeroIds.Select(Hero).ToList();
				response.Slot_ids = DefendSlotIds;
			}
			else
			{
				response.Heroes = SpotHeroes.ContainsKey(spot.Id) ? SpotHeroes[spot.Id] : new List<MsgHero>();
				response.Slot_ids = spotSlots.ContainsKey(spot.Id) ? spotSlots[spot.Id] : Enumerable.Range(0, response.Heroes.Count).ToList();
			}
			response.Spot = spot;
		}

		void AttackSpot(MsgPortalAttackRequest request, MsgPortalAttackResponse response)
		{
			MsgPortalSpot spot = PortalSpot(request.Spot_id);
			List<MsgHero> heroes = (request.Hero_ids ?? new List<string>()).Select(Hero).ToList();
			if (spot.Is_friendly || spot.Is_defeated || heroes.Count == 0)
			{
				throw new GameError("EC_PORTAL_ATTACK", "The spot can't be attacked");
			}
			if (Lord.Morale < spot.Need_morale)
			{
				throw new GameError("EC_MORALE", "Not enough morale");
			}
			Lord.Morale -= spot.Need_morale;
			if (!spot.Is_empty_neutral)
			{
				response.Report = Won("PORTAL", request.Hero_ids, request.Slot_ids, SpotHeroes[spot.Id]);
				response.Report_id = "report-" + (Reports.Count + 1);
				Reports[response.Report_id] = response.Report;
				Portal.Win_count++;
			}
			if (spot.Type_spot == "CITY")
			{
				spot.Is_defeated = true;
			}
			else
			{
				spot.Lord_id = Lord.Id;
				spot.Legion_id = Lord.Legion_id;
				spot.Conqueror = Lord.Name;
				spot.Occupied_hero_card_id = heroes[0].Card_id;
				spot.Is_friendly = spot.Is_deployed = true;
				spot.Is_empty_neutral = false;
				SpotHeroes[spot.Id] = heroes;
				spotSlots[spot.Id] = request.Slot_ids;
			}
			response.Spot = spot;
			response.Path = new List<string> { LordCity.Id, spot.Id };
			response.Portal = Portal;
			response.Lord_simple = Lord;
			response.Heroes = heroes;
		}

		void RetreatSpot(MsgPortalSpot spot, MsgPortalRetreatResponse response)
		{
			if (spot.Type_spot != "NEUTRAL" || spot.Lord_id != Lord.Id || !spot.Is_deployed)
			{
				throw new GameError("EC_PORTAL_RETREAT", "No heroes of the lord there");
			}
			response.Heroes = SpotHeroes[spot.Id];
			SpotHeroes.Remove(spot.Id);
			spotSlots.Remove(spot.Id);
			spot.Lord_id = spot.Legion_id = spot.Legion_name = spot.Conqueror = spot.Occupied_hero_card_id = "";
			spot.Is_deployed = spot.Is_friendly = spot.Can_harvest = false;
			spot.Is_empty_neutral = true;
			response.Spot = spot;
		}

		void Trade(MsgPortalSpot spot, MsgPortalTradeResponse response)
		{
			if (!spot.Is_friendly || spot.Type_spot != "CITY" || spot == LordCity || spot.Is_traded || trade != null)
			{
				throw new GameError("EC_PORTAL_TRADE", "No trade with that spot now");
			}
			spot.Is_traded = true;
			tradeEnd = DateTime.UtcNow.AddSeconds(TradeSeconds);
			trade = new MsgPortalTrade { Id = "trade-" + (++tradeSeq), Is_sender = true, Receiver_spot = spot.Id };
			var ship = new MsgPortalTradeShip { Legion_id = Lord.Legion_id, Path = new List<string> { LordCity.Id, spot.Id }, Time_max = TradeSeconds, Time_remains = TradeSeconds };
			TradeShips.Add(ship);
			response.Trade_ship = ship;
			response.Spot = spot;
		}

		void TradeReceive(string tradeId, MsgPortalTradereceiveResponse response)
		{
			if (trade == null || trade.Id != tradeId || tradeEnd > DateTime.UtcNow)
			{
				throw new GameError("EC_PORTAL_TRADE", "No trade to receive");
			}
			MsgPortalSpot spot = PortalSpot(trade.Receiver_spot);
			spot.Is_traded = false;
			TradeShips.Clear();
			trade = null;
			Lord.Gold += 200;
			TradeHistories.Add(new MsgPortalTradeHistory { Is_sender = true, Opposite_id = spot.Lord_id, Time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
			response.Reward = new MsgRewardGain { Type_reward = "GOLD", Reward_id = "GOLD", Amount = 200 };
			response.Lord = Lord;
		}

		void Warfog(string fogId, MsgPortalWarfogResponse response)
		{
			var fogs = (List<MsgPortalWarfog>)state["Warfogs"];
			MsgPortalWarfog fog = fogs.Find(f => f.Id == fogId);
			if (fog == null || !fog.Is_removable || Lord.Gold < fog.Cost.Need_count)
			{
				throw new GameError("EC_PORTAL_WARFOG", "The fog can't be cleared");
			}
			Lord.Gold -= fog.Cost.Need_count;
			fogs.Remove(fog);
			response.Warfogs = fogs;
			response.Warfog_spots = new List<MsgPortalSpot>();
			response.Warfog_treasures = Treasures.Where(t => t.Warfog_id == fogId).ToList();
			response.Lord = Lord;
		}

		void Treasure(List<string> ids, MsgPortalTreasureResponse response)
		{
			List<MsgPortalTreasure> taken = ShownTreasures().Where(t => ids != null && ids.Contains(t.Id)).ToList();
			Treasures.RemoveAll(taken.Contains);
			Lord.Gold += 100 * taken.Count;
			response.Rewards = taken.Select(t => new MsgRewardGain { Type_reward = "GOLD", Reward_id = "GOLD", Amount = 100 }).ToList();
			response.Treasures = ShownTreasures();
			response.Lord = Lord;
		}

		static readonly List<MsgNegoOption> NegoOptions = new List<MsgNegoOption> { new MsgNegoOption { Id = "GOLD", Value = 100 } };

		void NegoInfo(MsgPortalSpot spot, MsgPortalNegoinfoResponse response)
		{
			response.Is_end = spot.Is_negotiated;
			response.Amount = 0;
			response.Options = NegoOptions;
			response.Talks = new List<MsgNegoTalk> { NegoTalk(spot, "What do you offer?") };
		}

		/// <summary>The line of the spot's lord.</summary>
		MsgNegoTalk NegoTalk(MsgPortalSpot spot, string text)
		{
			List<MsgHero> heroes;
			string card = SpotHeroes.TryGetValue(spot.Id, out heroes) && heroes.Count > 0 ? heroes[0].Card_id : "";
			return new MsgNegoTalk { Lord_id = spot.Lord_id, Name = spot.Name, Level = spot.Level, Card_id = card, Text = text };
		}

		/// <summary>A negotiation for an option's gold: the spot is passable under it for an hour.</summary>
		void Negotiate(MsgPortalNegotiateRequest request, MsgPortalNegotiateResponse response)
		{
			MsgPortalSpot spot = PortalSpot(request.Spot_id);
			MsgNegoOption option = NegoOptions.Find(o => o.Id == request.Option_id);
			if (option == null || spot.Is_negotiated || spot.Is_friendly || Lord.Gold < option.Value)
			{
				throw new GameError("EC_PORTAL_NEGO", "No negotiation now");
			}
			Lord.Gold -= option.Value;
			spot.Is_negotiated = true;
			spot.Negotiate_ends_in = 3600;
			response.Is_success = response.Is_end = true;
			response.Amount = option.Value;
			var offer = new MsgNegoTalk { Lord_id = Lord.Id, Name = Lord.Name, Level = Lord.Level, Card_id = Hero(Lord.Head_hero_id).Card_id, Text = option.Value + " gold" };
			response.Talks = new List<MsgNegoTalk> { offer, NegoTalk(spot, "Agreed.") };
			response.Spot = spot;
			response.Lord = Lord;
		}

		void HarvestSpot(MsgPortalSpot spot, MsgPortalHarvestResponse response)
		{
			if (spot.Lord_id != Lord.Id || !spot.Can_harvest)
			{
				throw new GameError("EC_PORTAL_HARVEST", "Nothing to harvest");
			}
			spot.Can_harvest = false;
			Lord.Gold += 300;
			response.Reward = new MsgRewardGain { Type_reward = "GOLD", Reward_id = "GOLD", Amount = 300 };
			response.Spot = spot;
			response.Lord = Lord;
		}

		void DefendInfo(MsgHeroDefendinfoResponse response)
		{
			response.Hero_max = 5;
			response.Commander_max = 1;
			response.Hero_ids = response.Current_hero_ids = DefendHeroIds;
			response.Slot_ids = response.Current_slot_ids = DefendSlotIds;
			response.Commander_ids = DefendCommanderIds;
		}

		void Defend(MsgHeroDefendRequest request)
		{
			List<string> ids = request.Hero_ids ?? new List<string>();
			List<int> slots = request.Slot_ids ?? new List<int>();
			if (ids.Count > 5 || slots.Count != ids.Count || ids.Distinct().Count() != ids.Count)
			{
				throw new GameError("EC_DEFEND", "Not a lineup");
			}
			ids.ForEach(id => Hero(id));
			DefendHeroIds.Clear();
			DefendHeroIds.AddRange(ids);
			DefendSlotIds.Clear();
			DefendSlotIds.AddRange(slots);
			DefendCommanderIds.Clear();
			DefendCommanderIds.AddRange((request.Commander_ids ?? new List<string>()).Where(ids.Contains));
		}
	}
}
