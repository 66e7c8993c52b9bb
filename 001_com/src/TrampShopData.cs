/// <summary>
/// Bundles the shop and field id that TrampShopPopup reads as its seed.
/// </summary>
public class TrampShopData {
	public MsgTrampShop shop;
	public string fieldId;

	public TrampShopData(MsgTrampShop shop, string fieldId) {
		this.shop = shop;
		this.fieldId = fieldId;
	}
}
