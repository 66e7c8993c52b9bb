// Server stand-in: the recovery of a hurt hero (status INJURY or AGONY): for runes, or for one of the
// lord's medicine items (effect EFFECT006); the hero is back to USUAL with full hp.
using System.Linq;
using TTypes;

namespace GameServer
{
	public partial class Account
	{
		public const int RecoverRunes = 10;

		void RecoveryState()
		{
			changes.Add("hero/recoverinfo", (q, r) => RecoverInfo((MsgHeroRecoverinfoResponse)r));
			changes.Add("hero/recover", (q, r) => Recover((MsgHeroRecoverRequest)q, (MsgHeroRecoverResponse)r));
		}

		void RecoverInfo(MsgHeroRecoverinfoResponse response)
		{
			response.Need_rune = RecoverRunes;
			response.Item_count = Items.FindAll(i => i.Type_effect == "EFFECT006").Sum(i => i.Count);
		}

		void Recover(MsgHeroRecoverRequest request, MsgHeroRecoverResponse response)
		{
			MsgHero hero = Hero(request.Hero_id);
			if (hero.Status_hero != "INJURY" && hero.Status_hero != "AGONY")
			{
				throw new GameError("EC_HERO", "Not hurt: " + hero.Id);
			}
			if (request.Use_rune)
			{
				if (Lord.Rune < RecoverRunes)
				{
					throw new GameError("EC_RUNE", "Not enough runes");
				}
				Lord.Rune -= RecoverRunes;
			}
			else
			{
				MsgItem medicine = Items.Find(i => i.Type_effect == "EFFECT006" && i.Count > 0);
				if (medicine == null)
				{
					throw new GameError("EC_ITEM", "No medicine");
				}
				medicine.Count--;
			}
			hero.Status_hero = "USUAL";
			hero.Hp = hero.Hp_max;
			response.Hero = hero;
		}
	}
}
