// Server stand-in: the chaos cubes (one cube of CHAOS_CUBE_MAX picks, each for its rune cost, whose
// reward is gold) and the answers that read and change them: a pick charges the runes, takes one of the
// cube's remains, gives the reward to the lord and puts the lord among the cube's winners.
using System.Collections.Generic;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		const int CHAOS_CUBE_MAX = 10;
		public const int ChaosCubeCost = 10;
		public const int ChaosCubeGold = 500;

		public List<MsgChaosCube> ChaosCubes { get { return (List<MsgChaosCube>)state["Chaos_cubes"]; } }
		readonly List<MsgChaosCubeWinner> chaosCubeWinners = new List<MsgChaosCubeWinner>();

		void ChaosCubeState()
		{
			var cube = new MsgChaosCube();
			cube.Id = "CUBE_1";
			cube.Cube_remains = cube.Cube_max = CHAOS_CUBE_MAX;
			cube.Usual_cost = ChaosCubeCost;
			cube.Expires_in = 86400;
			cube.Ticket = new MsgItem();
			cube.Ticket.Type = cube.Ticket.Name = "CHAOS_TICKET";
			cube.Ultimate_rewards = new List<MsgReward> { ChaosCubeReward() };
			cube.Ultimate_reward_names = new List<string> { "GOLD" };
			cube.Normal_reward_names = new List<string> { "GOLD" };
			state["Chaos_cubes"] = new List<MsgChaosCube> { cube };
			changes.Add("item/chaoscube", (q, r) => PickChaosCube((MsgItemChaoscubeRequest)q));
			changes.Add("item/chaoscubehistory", (q, r) => ((MsgItemChaoscubehistoryResponse)r).Winners = chaosCubeWinners);
		}

		static MsgReward ChaosCubeReward()
		{
			var reward = new MsgReward();
			reward.Type_reward = reward.Id = reward.Name = "GOLD";
			reward.Value = ChaosCubeGold;
			return reward;
		}

		void PickChaosCube(MsgItemChaoscubeRequest request)
		{
			MsgChaosCube cube = ChaosCubes.Find(c => c.Id == request.Cube_id);
			if (cube == null || cube.Cube_remains < 1)
			{
				throw new GameError("EC_CHAOSCUBE", "No pick left in " + request.Cube_id);
			}
			if (Lord.Rune < cube.Usual_cost)
			{
				throw new GameError("EC_RUNE", "Not enough runes");
			}
			Lord.Rune -= cube.Usual_cost;
			cube.Cube_remains--;
			Lord.Gold += ChaosCubeGold;
			var winner = new MsgChaosCubeWinner();
			winner.Member = new MsgLegionMember();
			winner.Member.Id = Lord.Id;
			winner.Member.Name = Lord.Name;
			winner.Rewards = new List<MsgReward> { ChaosCubeReward() };
			chaosCubeWinners.Insert(0, winner);
		}
	}
}
