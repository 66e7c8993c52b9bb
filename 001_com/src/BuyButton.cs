/*
 * Sets up a purchase button. It binds the click callback, shows the price, and picks a currency
 * icon from the cost type. When the item belongs to an event shop, it also shows a banner through
 * a sprite or a texture. SetButtonEx combines the price setup with the banner lookup, while the
 * price-only overload hides both banner objects.
 */
using UnityEngine;

[RequireComponent(typeof(UIButton))]
public class BuyButton : MonoBehaviour {
	private const string SHOP_LABEL_ID = "banner_shop_{0}";
	public valvanor.ngui.TexLoader icon;
	public CostType type;
	public UILabel price;

	private UIButton buyButton;

	public valvanor.ngui.TexLoader tex;
	public UISprite sprBanner;

	public void SetButtonActive(bool active) {
		// The UIButton is looked up on first use and cached; RequireComponent keeps it present on
		// this object.
		if (buyButton == null) {
			buyButton = GetComponent<UIButton>();
		}

		buyButton.SetButtonActive(active);
	}

	public void SetButton(int priceValue, EventDelegate.Callback callback) {
		// CostType.NONE matches none of the icon branches, so the icon keeps whatever it showed
		// before.
		SetButton (CostType.NONE, priceValue, callback);

		if (tex != null) tex.gameObject.SetActiveEx (false);
		if (sprBanner != null) sprBanner.gameObject.SetActiveEx (false);
	}

	public void SetButton(CostType type, int priceValue, EventDelegate.Callback callback) {
		if (buyButton == null) {
			buyButton = GetComponent<UIButton>();
		}
		buyButton.SetCallback(callback);
		price.SetPlainNumber(priceValue);
		
		if (icon != null) {
			if(type == CostType.RUNE) {
				icon.SetCostIcon("RUNE");
			} else if(type == CostType.FOOD) {
				icon.SetCostIcon("FOOD");
			} else if (type == CostType.LP) {
				icon.SetCostIcon("LP");
			} else if (type == CostType.GOLD) {
				icon.SetCostIcon("GOLD");
			}
		}
	}

	public void SetButtonEx(string shop_item_id, CostType type, int priceValue, EventDelegate.Callback callback) {
		SetButton(type, priceValue, callback);
		SetButtonLabel (shop_item_id);
	}

	public void SetButtonLabel(string shop_item_id) {
		string str = TopMenu.GetEventShopId(shop_item_id);

		if (str != null) {
			// The sprite takes priority over the texture; for an id "Xmas" the sprite name becomes
			// "banner_shop_xmas", while the texture gets the id unchanged.
			if (sprBanner != null) {
				sprBanner.gameObject.SetActive (true);
				sprBanner.spriteName = string.Format (SHOP_LABEL_ID, str.ToLower ());
			} else if (tex != null) {
				tex.gameObject.SetActiveEx (true);
				string filename = string.Format ("{0}", str);
				tex.SetShopLabel2 (filename);
			}
		} else {
			if (tex != null) tex.gameObject.SetActiveEx (false);
			if (sprBanner != null) sprBanner.gameObject.SetActive (false);
		}

	}
};
