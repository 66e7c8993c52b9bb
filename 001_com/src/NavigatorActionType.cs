/*
 * Defines a fixed set of string-keyed values for navigator action kinds, built on EnumClass. The
 * values fall into world destinations, shop and VIP entries, and inventory and hero-related
 * actions. The private constructor means no instances exist besides these static fields.
 */
using com.evlalix.network;

public class NavigatorActionType : EnumClass<NavigatorActionType> 
{
	private NavigatorActionType(string id) : base(id) {}
	public static readonly NavigatorActionType PORTAL		= new NavigatorActionType("PORTAL");
	public static readonly NavigatorActionType ARENA		= new NavigatorActionType("ARENA");
	public static readonly NavigatorActionType RAID			= new NavigatorActionType("RAID");
	public static readonly NavigatorActionType QUEST		= new NavigatorActionType("QUEST");

	public static readonly NavigatorActionType SHOP_RUNE	= new NavigatorActionType("SHOP_RUNE");
	public static readonly NavigatorActionType SHOP_ITEM	= new NavigatorActionType("SHOP_ITEM");
	public static readonly NavigatorActionType SHOP_GACHA	= new NavigatorActionType("SHOP_GACHA");
	public static readonly NavigatorActionType VIP			= new NavigatorActionType("VIP");

	public static readonly NavigatorActionType INVENTORY			= new NavigatorActionType("INVENTORY");
	public static readonly NavigatorActionType PRISONER_PERSUADE	= new NavigatorActionType("PRISONER_PERSUADE");
	public static readonly NavigatorActionType HIRE_NUM				= new NavigatorActionType("HIRE_NUM");
	public static readonly NavigatorActionType VISITOR_INVEST		= new NavigatorActionType("VISITOR_INVEST");
	/// <summary>
	/// The id string is "TARVERN", not the field name, so any lookup by id must use that exact
	/// string.
	/// </summary>
	public static readonly NavigatorActionType VISITOR_HALL			= new NavigatorActionType("TARVERN");
	public static readonly NavigatorActionType STATION				= new NavigatorActionType("STATION");
}
