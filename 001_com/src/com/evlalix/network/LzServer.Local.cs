using System.Collections.Generic;
using UnityEngine;

namespace com.evlalix.network {
	/// <summary>
	/// Members of the network layer that its partials call and that no partial holds.
	/// </summary>
	public partial class LzServer : MonoBehaviour, INetLayer {
		/// <summary>
		/// Runs whenever a friend list is set: a list that names social friends, while the platform's
		/// friend list is not loaded yet, loads it, so the social friends can be matched to it.
		/// </summary>
		private void UpdateQUARIZAFriend(MsgFriendList2Response res) {
			if (res.Social_friends.IsNotEmpty() && dpFriends.IsEmpty() && QUARIZAEx.GetSocialType().IsNotEmpty()) {
				SyncDPFriends(null);
			}
		}

		/// <summary>
		/// A VIP id is its level as a number ("3" for VIP 3); an id that is not a number counts as 0,
		/// as AchieveVipTab reads it.
		/// </summary>
		private static int VipLevel(string vipId) {
			int level;
			return int.TryParse(vipId, out level) ? level : 0;
		}

		/// <summary>
		/// The cached defense takes the conquest an attack returned, and its listeners are told.
		/// </summary>
		private void UpdateMyDefense(MsgConquest conquest) {
			conquestDefense.Update(d => d.Conquest = conquest);
		}

		/// <summary>
		/// A hero the lord collected on a field joins the lord's heroes.
		/// </summary>
		private void AddMyHero(MsgHero hero) {
			UpdateHero(hero);
		}

		/// <summary>
		/// The inventory the client holds: the cached response, or an empty one before the first load.
		/// </summary>
		private MsgItemInventoryResponse GetInven() {
			MsgItemInventoryResponse res = inven.Get();
			if (res == null) {
				res = new MsgItemInventoryResponse();
				res.Items = new List<MsgItem>();
				res.Gems = new List<MsgGem>();
			}
			return res;
		}
	}
}
