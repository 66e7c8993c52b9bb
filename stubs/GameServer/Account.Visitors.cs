// Server stand-in: the visitors of the one account's hall. One visitor stays for an hour with two
// invest options, the rival among its investors and a hero it brings; the lord holds two of its
// tickets. legion/invest charges the option's gold and raises the lord's development, which ranks
// the investors; legion/useticket spends tickets for the visitor's heroes; legion/visitorhistory
// lists both.
using System;
using System.Collections.Generic;
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public List<MsgVisitor> Visitors { get { return (List<MsgVisitor>)state["Visitors"]; } }
		readonly Dictionary<string, List<MsgVisitorHistory>> visitorHistories = new Dictionary<string, List<MsgVisitorHistory>>();

		void VisitorState()
		{
			var visitor = new MsgVisitor();
			visitor.Visitor_id = "VISITOR_1";
			visitor.Available_desc = "";
			visitor.Dev_rank = "C";
			visitor.Leaves_in = 3600;
			visitor.Need_dev = 100;
			visitor.Type_card_grade_max = "RARE";
			visitor.Inv_options = new List<MsgInvestOption>
			{
				new MsgInvestOption { Option_id = "INVEST_1", Name = "INVEST_1", Dev_point = 10, Gold_cost = 100 },
				new MsgInvestOption { Option_id = "INVEST_2", Name = "INVEST_2", Dev_point = 60, Gold_cost = 500 },
			};
			visitor.Investors = new List<MsgInvestor> { new MsgInvestor { Name = Arena.Opponent.Opp_lord.Name, Dev = 30 } };
			visitor.Now_dev = 30;
			visitor.Visitor_heroes = new List<MsgVisitorHero> { new MsgVisitorHero { Card_id = Heroes[0].Card_id, Name = Heroes[0].Name, Grade = visitor.Type_card_grade_max } };
			state["Visitors"] = new List<MsgVisitor> { visitor };
			visitorHistories[visitor.Visitor_id] = new List<MsgVisitorHistory>();
			var ticket = new MsgItem();
			ticket.Type = ticket.Name = visitor.Visitor_id;
			ticket.Count = 2;
			Items.Add(ticket);

			changes["legion/invest"] = (q, r) => Invest((MsgLegionInvestRequest)q, (MsgLegionInvestResponse)r);
			changes["legion/useticket"] = (q, r) => UseTicket((MsgLegionUseticketRequest)q, (MsgLegionUseticketResponse)r);
			changes["legion/visitorhistory"] = (q, r) => ((MsgLegionVisitorhistoryResponse)r).Histories = visitorHistories[Visitor(((MsgLegionVisitorhistoryRequest)q).Visitor_id).Visitor_id];
		}

		MsgVisitor Visitor(string id)
		{
			MsgVisitor visitor = Visitors.Find(v => v.Visitor_id == id);
			if (visitor == null)
			{
				throw new GameError("EC_VISITOR", "No visitor " + id);
			}
			return visitor;
		}

		MsgVisitorHistory VisitorHistory(string type)
		{
			return new MsgVisitorHistory { Type_history = type, Lord_id = Lord.Id, Lord_name = Lord.Name, Dev_rank = "C", Created_ago = 0 };
		}

		void Invest(MsgLegionInvestRequest request, MsgLegionInvestResponse response)
		{
			MsgVisitor visitor = Visitor(request.Visitor_id);
			MsgInvestOption option = visitor.Inv_options.Find(o => o.Option_id == request.Option_id);
			if (option == null)
			{
				throw new GameError("EC_INVEST", "No option " + request.Option_id);
			}
			if (Lord.Gold < option.Gold_cost)
			{
				throw new GameError("EC_GOLD", "Not enough gold");
			}
			Lord.Gold -= option.Gold_cost;
			visitor.My_dev += option.Dev_point;
			visitor.Now_dev += option.Dev_point;
			MsgInvestor me = visitor.Investors.Find(i => i.Name == Lord.Name);
			if (me == null)
			{
				me = new MsgInvestor { Name = Lord.Name };
				visitor.Investors.Add(me);
			}
			me.Dev = visitor.My_dev;
			visitor.Investors = visitor.Investors.OrderByDescending(i => i.Dev).ToList();
			MsgVisitorHistory history = VisitorHistory("INVEST");
			history.Amount = option.Gold_cost;
			visitorHistories[visitor.Visitor_id].Add(history);
			response.Lord = Lord;
			response.Visitor = visitor;
		}

		/// <summary>Each ticket brings one of the visitor's heroes to the lord.</summary>
		void UseTicket(MsgLegionUseticketRequest request, MsgLegionUseticketResponse response)
		{
			MsgVisitor visitor = Visitor(request.Type_pack);
			MsgItem ticket = Items.Find(i => i.Type == visitor.Visitor_id);
			int count = Math.Max(1, request.Use_count);
			if (ticket == null || ticket.Count < count)
			{
				throw new GameError("EC_ITEM", "Not enough " + visitor.Visitor_id);
			}
			ticket.Count -= count;
			response.Pick_results = new List<MsgPickResult>();
			for (int i = 0; i < count; i++)
			{
				MsgVisitorHero brought = visitor.Visitor_heroes[i % visitor.Visitor_heroes.Count];
				var hero = (MsgHero)Heroes[0].Clone();
				hero.Id = "hero-visitor-" + (Heroes.Count + 1);
				hero.Card_id = brought.Card_id;
				hero.Name = brought.Name;
				hero.Grade = brought.Grade;
				hero.Nick = "";
				Heroes.Add(hero);
				response.Pick_results.Add(new MsgPickResult { Picked_hero = hero });
				MsgVisitorHistory history = VisitorHistory("PICK");
				history.Picked_hero = hero;
				visitorHistories[visitor.Visitor_id].Add(history);
			}
			response.Items = new List<MsgItem> { ticket };
			response.Lord = Lord;
			response.Visitor = visitor;
		}
	}
}
