/// <summary>
/// Fixed set of spawn kinds, each a static instance of this class built with a string code that is
/// passed to the EnumClass base. The constructor is private, so only declarations inside this class
/// can create instances. Two kinds use word codes, two use codes starting with FLAG, and the rest
/// use four-digit codes. Most groups that share a name prefix also share the first two digits and
/// count up from 01, as CAMP_FIRE does with 1101 to 1105. The VISITOR and TRANSFER entries each
/// have their own two-digit prefix, and BOSS, KEEPER and DUNGEON_BOSS share 30.
/// </summary>
public class SpawnType : EnumClass<SpawnType>
{
	SpawnType(string name) : base(name) {}

	public static readonly SpawnType BONUS_SILVER = new SpawnType("SILVER");
	public static readonly SpawnType BONUS_GOLD = new SpawnType("GOLD");
	public static readonly SpawnType FLAG_DEFEAT = new SpawnType("FLAG101");
	public static readonly SpawnType FLAG_RECALL = new SpawnType("FLAG201");
	public static readonly SpawnType CAMP_FIRE_SMALL = new SpawnType("1101");
	public static readonly SpawnType CAMP_FIRE_BIG = new SpawnType("1102");
	public static readonly SpawnType CAMP_FIRE_DESERT = new SpawnType("1103");
	public static readonly SpawnType CAMP_FIRE_FAIRY = new SpawnType("1104");
	public static readonly SpawnType CAMP_FIRE_MAGIC = new SpawnType("1105");
	public static readonly SpawnType TREE_OBSERVATORY_COAST = new SpawnType("1201");
	public static readonly SpawnType TREE_OBSERVATORY_PLAIN = new SpawnType("1202");
	public static readonly SpawnType TREE_OBSERVATORY_DESERT = new SpawnType("1203");
	public static readonly SpawnType TREE_OBSERVATORY_FOREST = new SpawnType("1204");
	public static readonly SpawnType TREE_OBSERVATORY_DRAGON = new SpawnType("1205");
	public static readonly SpawnType MERCENARY_INN = new SpawnType("1301");
	public static readonly SpawnType BLACKSMITH = new SpawnType("1401");
	public static readonly SpawnType MAGIC_POOL = new SpawnType("1501");
	public static readonly SpawnType STATUE_OF_GENERAL = new SpawnType("1601");
	public static readonly SpawnType ABANDONED_MINE_OLD = new SpawnType("1701");
	public static readonly SpawnType ABANDONED_MINE_RED = new SpawnType("1702");
	public static readonly SpawnType ABANDONED_MINE_NORMAL = new SpawnType("1703");
	public static readonly SpawnType ABANDONED_MINE_DEAD = new SpawnType("1704");
	public static readonly SpawnType ABANDONED_MINE_CRYSTAL = new SpawnType("1705");
	public static readonly SpawnType HUNTER_HUT__NORMAL = new SpawnType("1801");
	public static readonly SpawnType HUNTER_HUT_CABIN = new SpawnType("1802");
	public static readonly SpawnType HUNTER_HUT_STORAGE = new SpawnType("1803");
	public static readonly SpawnType HUNTER_HUT_REST = new SpawnType("1804");
	public static readonly SpawnType HUNTER_HUT_SHELTER = new SpawnType("1805");
	public static readonly SpawnType DEVAN_FLAG_SOLDIER = new SpawnType("1901");
	public static readonly SpawnType DEVAN_FLAG_COMBAT = new SpawnType("1902");
	public static readonly SpawnType DEVAN_FLAG_CORPS = new SpawnType("1903");
	public static readonly SpawnType DEVAN_FLAG_COMMANDER = new SpawnType("1904");
	public static readonly SpawnType DEVAN_FLAG_EMPEROR = new SpawnType("1905");
	public static readonly SpawnType LEARNING_ALTAR_LOW = new SpawnType("2001");
	public static readonly SpawnType LEARNING_ALTAR_MIDDLE = new SpawnType("2002");
	public static readonly SpawnType LEARNING_ALTAR_HIGH = new SpawnType("2003");
	public static readonly SpawnType LEARNING_ALTAR_BEST = new SpawnType("2004");
	public static readonly SpawnType LEARNING_ALTAR_SACRED = new SpawnType("2005");
	public static readonly SpawnType BOX_COPPER = new SpawnType("2101");
	public static readonly SpawnType BOX_SILVER = new SpawnType("2102");
	public static readonly SpawnType BOX_GOLD = new SpawnType("2103");
	public static readonly SpawnType BOX_MITHRIL = new SpawnType("2104");
	public static readonly SpawnType BOX_JEWEL = new SpawnType("2105");
	public static readonly SpawnType TRAINING_GROUND = new SpawnType("2201");
	public static readonly SpawnType WELL_HEAL = new SpawnType("2301");
	public static readonly SpawnType WELL_REST = new SpawnType("2302");
	public static readonly SpawnType WELL_RECOVERY = new SpawnType("2303");
	public static readonly SpawnType WELL_RE = new SpawnType("2304");
	public static readonly SpawnType WELL_REVIVAL = new SpawnType("2305");
	public static readonly SpawnType VENDOR_GOBLIN = new SpawnType("2401");
	public static readonly SpawnType VENDOR_WITCH = new SpawnType("2402");
	public static readonly SpawnType VENDOR_WANDER = new SpawnType("2403");
	public static readonly SpawnType VENDOR_ELF = new SpawnType("2404");
	public static readonly SpawnType VENDOR_ANCIENT = new SpawnType("2405");
	public static readonly SpawnType VISITOR_VELRONO = new SpawnType("2501");
	public static readonly SpawnType VISITOR_THIEF = new SpawnType("2601");
	public static readonly SpawnType TRANSFER_SOLDIER = new SpawnType("2701");
	public static readonly SpawnType TRANSFER_BOW = new SpawnType("2801");
	public static readonly SpawnType TRANSFER_MAGIC = new SpawnType("2901");
	public static readonly SpawnType BOSS = new SpawnType("3001");
	public static readonly SpawnType KEEPER = new SpawnType("3002");
	public static readonly SpawnType DUNGEON_BOSS = new SpawnType("3003");
}
