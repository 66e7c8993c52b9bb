/*
 * Holds three navigator pieces. The first is the condition row loaded from
 * navigator_condition.csv, whose descKey NavigatorPopup shows as talk text. The second is
 * NavigatorCondiTable, keyed by id. The third is NavigatorCondiType, a string-keyed set of
 * condition values with lowercase ids, plus ToNaviType, which derives a value from a cost.
 */
using com.evlalix.network;
using UnityEngine;
public class NavigatorConditioin {
	[valvanor.asset.SpreadSheetColumnAttribute("A")]
	public string id;
	[valvanor.asset.SpreadSheetColumnAttribute("B")]
	public string descKey;
	/// <summary>
	/// Priority is kept as a string; nothing here parses it.
	/// </summary>
	[valvanor.asset.SpreadSheetColumnAttribute("C")]
	public string priority;
	public NavigatorConditioin() {
	}
}
public class NavigatorCondiTable : IndexTable<NavigatorCondiTable, NavigatorConditioin> {

	protected override void Init() {
		trimSpace = true;
		Load("navigator_condition.csv", delegate(NavigatorConditioin r) {
			return r.id;
		});
	}
}
namespace com.evlalix.network {
	/// <summary>
	/// Navigator casts the "navigator.open" payload to this type and matches its ToString against
	/// condiId. BuyResourcePopup options are compared with it case-insensitively.
	/// </summary>
	public class NavigatorCondiType : EnumClass<NavigatorCondiType>
	{
		private NavigatorCondiType(string id) : base(id) {}
		public static readonly NavigatorCondiType GOLD				= new NavigatorCondiType("gold");
		public static readonly NavigatorCondiType FOOD				= new NavigatorCondiType("food");
		public static readonly NavigatorCondiType RUNE				= new NavigatorCondiType("rune");
		public static readonly NavigatorCondiType LP				= new NavigatorCondiType("lp");
		public static readonly NavigatorCondiType AP				= new NavigatorCondiType("ap");
		public static readonly NavigatorCondiType MORALE			= new NavigatorCondiType("morale");
		public static readonly NavigatorCondiType DEVELOPER			= new NavigatorCondiType("developer");
		public static readonly NavigatorCondiType WAREHOUSE			= new NavigatorCondiType("warehouse");
		public static readonly NavigatorCondiType PALACE			= new NavigatorCondiType("palace");
		public static readonly NavigatorCondiType ATTACK_CHANCE		= new NavigatorCondiType("attack_chance");
		public static readonly NavigatorCondiType GEM				= new NavigatorCondiType("gem");
		public static readonly NavigatorCondiType MEDAL_COIN		= new NavigatorCondiType("medal_coin");
		public static readonly NavigatorCondiType BOSS_FAME			= new NavigatorCondiType("boss_fame");
		public static readonly NavigatorCondiType BATTLE_MONSTER	= new NavigatorCondiType("battle_monster");
		public static readonly NavigatorCondiType BATTLE_GUARDIAN	= new NavigatorCondiType("battle_guardian");
		public static readonly NavigatorCondiType BATTLE_RAID		= new NavigatorCondiType("battle_raid");
		public static readonly NavigatorCondiType BATTLE_ARENA		= new NavigatorCondiType("battle_arena");
		public static readonly NavigatorCondiType BATTLE_GUILD		= new NavigatorCondiType("battle_guild");
		public static readonly NavigatorCondiType VISITOR			= new NavigatorCondiType("visitor");
		public static readonly NavigatorCondiType HERO_MAX			= new NavigatorCondiType("hero_max");
		public static readonly NavigatorCondiType EQUIP_FULL		= new NavigatorCondiType("equip_full");
		public static readonly NavigatorCondiType GUILDEXP			= new NavigatorCondiType("guild_exp");
		public static readonly NavigatorCondiType TIME_REDUCE		= new NavigatorCondiType("time_reduce");
		public static readonly NavigatorCondiType ERROR				= new NavigatorCondiType("error");

		/// <summary>
		/// Checks Type_cost against seven exact uppercase names in order. For example, "GOLD" gives
		/// GOLD, while "gold" matches nothing. Only Type_cost is consulted for those seven.
		/// MEDAL_COIN comes from Cost_id and is checked only after they all fail. Any other cost
		/// logs an error and returns ERROR.
		/// </summary>
		public static NavigatorCondiType ToNaviType(MsgCost cost){
			if(cost.Type_cost == "GOLD") {
				return GOLD;
			} else if(cost.Type_cost == "FOOD"){
				return FOOD;
			} else if(cost.Type_cost == "GEM"){
				return GEM;
			} else if(cost.Type_cost == "RUNE"){
				return RUNE;
			} else if(cost.Type_cost == "LP"){
				return LP;
			} else if(cost.Type_cost == "AP"){
				return AP;
			} else if(cost.Type_cost == "MORALE"){
				return MORALE;
			} else if(cost.Cost_id != null && cost.Cost_id == "MEDAL_COIN") {
				return MEDAL_COIN;
			}
			Debug.LogError("None type");
			return ERROR;
		}
	}
}
