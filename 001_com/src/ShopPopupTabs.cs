/// <summary>
/// Fixed set of seven shop tab values built on EnumClass, each holding an id string such as
/// "rune_tab". The private constructor stops other values from being created outside this class.
/// </summary>
public class ShopPopupTabs : EnumClass<ShopPopupTabs> {
	private ShopPopupTabs(string id) : base(id) {}

	public static readonly ShopPopupTabs CARD = new ShopPopupTabs("card_tab");
	public static readonly ShopPopupTabs RUNE = new ShopPopupTabs("rune_tab");
	public static readonly ShopPopupTabs ITEM = new ShopPopupTabs("item_tab");
	public static readonly ShopPopupTabs LP = new ShopPopupTabs("lp_tab");
	public static readonly ShopPopupTabs SHIP = new ShopPopupTabs("ship_tab");
	public static readonly ShopPopupTabs SWAY = new ShopPopupTabs("sway_tab");
    public static readonly ShopPopupTabs RECOMMEND = new ShopPopupTabs("recommend_tab");
}
