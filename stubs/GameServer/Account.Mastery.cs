// Server stand-in: the heroes' mastery. One bead a mastery tab (ADVEN_1, CITYDEV_1, CITYATK_1, the names
// of the tabs' cell places), each of the first hero's card; the first is in progress and at its level,
// the others locked. hero/masterreward clears a bead in progress at its level: its reward (an item)
// goes into the inventory and the next bead is in progress.
using System.Collections.Generic;
using System.Linq;
using Thrift.Protocol;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public MsgHeroMasterlistResponse Mastery;

		void MasteryState()
		{
			Lord.Unlocked_buttons.Add("mastery");
			Mastery = new MsgHeroMasterlistResponse();
			Mastery.Beads = new List<MsgHeroBead>();
			foreach (string id in new[] { "ADVEN_1", "CITYDEV_1", "CITYATK_1" })
			{
				var bead = new MsgHeroBead();
				bead.Master_id = bead.Desc = bead.Speech = id;
				bead.Card_id = Heroes[0].Card_id;
				bead.Hero_name = Heroes[0].Name;
				bead.Hero_nick = "";
				bead.Hero_grade = "NORMAL";
				bead.Curr_level = bead.Dest_level = 1;
				var reward = new MsgReward();
				reward.Id = reward.Name = Items[0].Type;
				reward.Type_reward = "ITEM";
				reward.Value = 1;
				bead.Rewards = new List<MsgReward> { reward };
				Mastery.Beads.Add(bead);
			}
			Mastery.New_master_ids = new List<string>();
			Mastery.Proceeding_master_ids = new List<string> { Mastery.Beads[0].Master_id };
			Mastery.Rewarded_master_ids = new List<string>();
			changes.Add("hero/masterlist", (q, r) => Copy(Mastery, r));
			changes.Add("hero/masterreward", (q, r) => MasterReward(((MsgHeroMasterrewardRequest)q).Master_id, (MsgHeroMasterrewardResponse)r));
		}

		static void Copy(MsgHeroMasterlistResponse from, TBase to)
		{
			var list = (MsgHeroMasterlistResponse)to;
			list.Beads = from.Beads;
			list.New_master_ids = from.New_master_ids;
			list.Proceeding_master_ids = from.Proceeding_master_ids;
			list.Rewarded_master_ids = from.Rewarded_master_ids;
		}

		void MasterReward(string id, MsgHeroMasterrewardResponse response)
		{
			MsgHeroBead bead = Mastery.Beads.Find(b => b.Master_id == id);
			if (bead == null || !Mastery.Proceeding_master_ids.Contains(id) || bead.Curr_level < bead.Dest_level)
			{
				throw new GameError("EC_MASTER", "No reward of " + id);
			}
			foreach (MsgReward reward in bead.Rewards)
			{
				Items.Find(i => i.Type == reward.Id).Count += reward.Value;
			}
			Mastery.Proceeding_master_ids.Remove(id);
			Mastery.Rewarded_master_ids.Add(id);
			MsgHeroBead next = Mastery.Beads.FirstOrDefault(b => !Mastery.Rewarded_master_ids.Contains(b.Master_id));
			if (next != null)
			{
				Mastery.Proceeding_master_ids.Add(next.Master_id);
			}
			response.New_master_ids = Mastery.New_master_ids;
			response.Proceeding_master_ids = Mastery.Proceeding_master_ids;
			response.Rewarded_master_ids = Mastery.Rewarded_master_ids;
			response.Alert = (MsgAlert)state["Alert"];
		}
	}
}
