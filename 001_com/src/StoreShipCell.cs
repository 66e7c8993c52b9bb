/*
 * Renders one slot of the expansion shop or the tramp shop and handles its buy, unlock and info
 * buttons; isShop chooses between the two modes. InitCell takes a MsgTrampShopItem and fills the
 * title, icons and count from whichever of Item, Hero or Equip is set, then shows lock, sold-out
 * and price state. Buying first checks the cost resource and free inventory or hero room, then
 * asks for confirmation. After that it either calls the expansion purchase and sends a tracking
 * event describing the reward, or hands the item to the containing TrampShopPopup. Unlocking
 * passes a confirmation popup and a resource or inventory check before using those same purchase
 * paths.
 */
using com.evlalix.network;
using UnityEngine;
using valvanor;
using valvanor.scene;
using valvanor.ngui;

public class StoreShipCell : UIGridCell {
    public bool isShop;
    public UILabel labelTitle;
    public UISprite bg;
    public TexLoader rewardIcon;
    public TexLoader costIcon;
    public UITexture texIcon;
    public UIButton button;
    public UIButton button_lock;
    public UIButton button_info;
    public UISprite btnBg;
    public UILabel label;
    public UILabel label_cnt;
    public UILabel labelLockValue;
	public GameObject obj_soldout;
    /// <summary>
    /// Holds the item this cell currently shows. Each InitCell replaces it and also reinstalls the
    /// three button callbacks.
    /// </summary>
    MsgTrampShopItem item;
    public ObjSwitch cell_switch;
    bool is_unlock;
    protected override void InitCell(object val) {
        item = val as MsgTrampShopItem;
        UIButtonEx.SetCallback(button, OnBuyItem, false);
        UIButtonEx.SetCallback(button_lock, OnBuyLock, false);
        UIButtonEx.SetCallback(button_info, OnInfo, false);
        // The switch is driven by the lock flag, so locked and unlocked slots show different
        // object sets.
        cell_switch.Set(item.Is_locked);

        if (item.Item != null) {
            UILabelEx.SetText(labelTitle, item.Item.Name);
            rewardIcon.SetRewardIcon(item.Item);
            // A count label appears only when Value is above one: 1500 shows as "x 1,500" with the
            // N0 format, while 1 or less clears the label.
            if (item.Item.Value > 1) {
                UILabelEx.SetText(label_cnt, "x {0:N0}", item.Item.Value);
            } else {
                UILabelEx.SetText(label_cnt, string.Empty);
            }
        } else if (item.Hero != null) {
            UILabelEx.SetText(labelTitle, item.Hero.Name);
            rewardIcon.SetHeroThumbnail(item.Hero.Card_id);
            UILabelEx.SetText(label_cnt, string.Empty);
        } else if (item.Equip != null) {
            UILabelEx.SetText(labelTitle, item.Equip.Name);
            rewardIcon.SetEquipIcon(item.Equip.Type_equip);
            UILabelEx.SetText(label_cnt, string.Empty);
        } else {
            rewardIcon.Clear();
            UILabelEx.SetText(labelTitle, string.Empty);
        }
        // The colour and button sprite are reset before the early return, so a reused cell that
        // was grayed out as sold out starts from the normal look.
        UITextureEx.ToNormalColor(texIcon);
        btnBg.spriteName = "btn_green_renewal_manage";
        // Cells without a price label stop here, leaving the cost icon, the price and the lock
        // visuals unchanged.
        if (label == null) {
            return;
        }
        costIcon.SetCostIcon(item.Cost);
        UILabelEx.SetNumber(label, (long)item.Cost.Need_count);

        // Outside shop mode, a locked slot only gets its price and switch state. In shop mode it
        // also gets the lock price, a red title and a hidden sold-out mark.
        if (item.Is_locked) {
            if(isShop){
			UILabelEx.SetPlainNumber(labelLockValue, (long)item.Cost.Need_count);
            labelTitle.color = new Color(0.9882353f, 0.24313726f, 0.2901961f);
			obj_soldout.SetActiveEx(false);
            }
        } else {
            // The buy button is disabled once sold out in both modes. The yellow title, sold-out
            // mark and grayscale icon apply only in shop mode.
            UIButtonEx.SetButtonActive(button, !item.Is_sold_out);
			if (isShop) {
				labelTitle.color = new Color(1f, 0.9647059f, 0.3882353f);
				obj_soldout.SetActiveEx (item.Is_sold_out);
				if (item.Is_sold_out) {
					UITextureEx.ToGrayscale (texIcon);
				}
			}
        }
    }

    /// <summary>
    /// Registering only while enabled pairs with OnDisable, so a disabled cell does not refresh on
    /// shop changes.
    /// </summary>
    private void OnEnable() {
        EventComponent.RegisterListener("shop.changed", Refresh);
    }

    private void OnDisable() {
        EventComponent.DeregisterListener("shop.changed", Refresh);
    }

    private void OnTexLoaded() {
        // Looks up the containing StoreShipTab and invalidates its grid layout, so the cells are
        // laid out again after a texture loads.
        GetContainer<StoreShipTab>().grid.InvalidateLayout();
    }

    /// <summary>
    /// Stops at the first failed check, in this order: the cost resource, then one free inventory
    /// slot for equipment rewards, then room for one hero for hero rewards.
    /// </summary>
    void OnBuyItem() {
        if (CheckResource()) {
            bool isEquipPick = false;
            bool isHeroPick = false;
            if (item.Item != null) {
                // EQUIP and EQUIP_BOX items need an inventory slot and HERO_BOX items need hero
                // room; any other Item reward needs neither.
                isEquipPick = item.Item.Type_reward == "EQUIP" || item.Item.Type_reward == "EQUIP_BOX";
                isHeroPick = item.Item.Type_reward == "HERO_BOX";
            }else if (item.Equip != null) {
                isEquipPick = true;
            }else {
                isHeroPick = true;
            }
            if (!isEquipPick || Net.Instance.CheckInventoryEnough(1)) {
                if (!isHeroPick || Net.Instance.CheckHeroCountEnough(1)) {
                    // The confirmation name prefers Equip, then Hero, then Item, which differs
                    // from InitCell, where Item is checked first.
                    string tname = string.Empty;
                    if (item.Equip != null) {
                        tname = item.Equip.Name;
                    }else if (item.Hero != null) {
                        tname = item.Hero.Name;
                    }else if (item.Item != null) {
                        tname = item.Item.Name;
                    }
                    ShopPopup.ConfirmBuy(tname, item.Cost.Type_cost, item.Cost.Need_count, ()=> {
                        if(isShop){
                            Net.Instance.BuyExpansionItem (item.Slot_id, res => {
                                // Copies the shared tracking parameters into a new dictionary, so
                                // the keys added below stay out of the one returned by
                                // setAndGetSwayParam.
                                var param = new System.Collections.Generic.Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                                if (isEquipPick) {
                                    System.Collections.Generic.List<LitJson.JsonData> member = new System.Collections.Generic.List<LitJson.JsonData>();
                                    // The equipment details come from the purchase response, while
                                    // the tracked product id comes from the cell's item.
                                    MsgEquip equip = res.Reward.Equip;
                                    LitJson.JsonData temp = new LitJson.JsonData();
                                    temp["name"] = new LitJson.JsonData(equip.Name);
                                    // This reads item.Equip when present, and otherwise the Item id, since isEquipPick
                                    // can also be set from an EQUIP or EQUIP_BOX Item with Equip null.
                                    temp["id"] = new LitJson.JsonData(item.Equip != null ? item.Equip.Type_equip : item.Item.Id);
                                    temp["limit_lv"] = new LitJson.JsonData(equip.Level_limit.ToString());
                                    temp["star"] = new LitJson.JsonData(equip.GetGradeNo());
                                    temp["type"] = new LitJson.JsonData(equip.GetEquipType().ToString());
                                    member.Add(temp);

                                    param.Add("product", item.Equip != null ? item.Equip.Type_equip : item.Item.Id);
                                    param.Add("equip_in", LitJson.JsonMapper.ToJson(member));
                                } else if (isHeroPick) {
                                    System.Collections.Generic.List<LitJson.JsonData> arrays = new System.Collections.Generic.List<LitJson.JsonData>();
                                    MsgPickResult pickResult = res.Reward.Pick_result;
                                    LitJson.JsonData next = new LitJson.JsonData();
                                    // The hero details all come from the pick result in the
                                    // purchase response.
                                    next["name"] = new LitJson.JsonData(pickResult.GetHero().Name);
                                    next["id"] = new LitJson.JsonData(pickResult.GetHero().Card_id);
                                    next["lv"] = new LitJson.JsonData(pickResult.GetHero().Level);
                                    next["star"] = new LitJson.JsonData(pickResult.GetHero().Villain_grade);
                                    next["type"] = new LitJson.JsonData(pickResult.GetHero().GetUnitType().GetTypeNumber());
                                    arrays.Add(next);

                                    param.Add("product", item.Hero != null ? item.Hero.Card_id : item.Item.Id);
                                    param.Add("villain_in", LitJson.JsonMapper.ToJson(arrays));
                                } else {
                                    // GOLD and FOOD rewards are tracked by their type name; every
                                    // other item is tracked by its id.
                                    param.Add("product", (item.Item.Type_reward.EqualsEx("GOLD") || item.Item.Type_reward.EqualsEx("FOOD")) ? item.Item.Type_reward : item.Item.Id);
                                    LitJson.JsonData next = new LitJson.JsonData();
                                    next["name"] = new LitJson.JsonData((item.Item.Type_reward.EqualsEx("GOLD") || item.Item.Type_reward.EqualsEx("FOOD")) ? item.Item.Type_reward : item.Item.Id);
                                    next["amount"] = new LitJson.JsonData(item.Item.Value);

                                    // param inserting array
                                    param.Add("item_in", "[" + next.ToJson() + "]");
                                }
                                Sway.trackEvent("shop_pirateship_buy", param);
                            }, null);
                        }else {
                            // Outside shop mode, the purchase and its follow-up are left to the
                            // containing TrampShopPopup.
                            GetContainer<TrampShopPopup>().BuyTrampItem(item);
                        }
                    });
                }
            }
        }
    }

    void OnInfo() {
        ItemInfoPopup.OpenShopItem(item);
    }

    void OnBuyLock_shop() {
        // The shop unlock runs only when OK is clicked and the rune balance covers Need_count. The
        // tracking event records the spend as a negative change, so a cost of 50 gives ch_cash1
        // "-50". It also records how many slots in the response are unlocked.
        ConfirmUsePopup.OpenMessage("RUNE", "3259", "3185", item.Cost.Need_count, p => {
            if (p.GetClickedButton() == "ok_button" && Net.Instance.CheckResourceEnough(item.Cost.Need_count, NavigatorCondiType.RUNE)) {
                Net.Instance.BuyExpansionItem(item.Slot_id, res => {
                    var param = new System.Collections.Generic.Dictionary<string, string>(Net.Instance.setAndGetSwayParam());
                    param["ch_cash1"] = (-item.Cost.Need_count).ToString();
                    param.Add("pirateship_slots", res.Expansion_shop.Items.Filter(x => {
                        return !x.Is_locked;
                    }).Count.ToString());
                    Sway.trackEvent("pirateship_slot_buy", param);
                    TitleMessagePopup.OpenTitleMessagePopup(Message.Get("3183"), Message.Get("3184"));
                }, null);
            }
        });
    }

    void OnBuyLock_tramp() {
        ConfirmUsePopup.OpenMessage("NONE", "3259", "3265", item.Cost.Need_count, p => {
            if (p.GetClickedButton() == "ok_button") {
                Net.Instance.GetInventory(res => {
                    // The balance is re-read from a fresh inventory: the first inventory item
                    // whose Type equals Cost_id wins. Have_count from the cell's data is used only
                    // when no item matches.
                    int count = item.Cost.Have_count;
                    MsgItem inventory = res.Items.Find(it => it.Type == item.Cost.Cost_id);
                    if (inventory != null) {
                        count = inventory.Count;
                    }
                    if (item.Cost.Need_count <= count) {
                        // The unlock goes through the same BuyTrampItem as a purchase, with a
                        // success message as its callback.
                        GetContainer<TrampShopPopup>().BuyTrampItem(item, ()=> {
                            TitleMessagePopup.OpenTitleMessagePopup(Message.Get("3183"), Message.Get("3184"));
                        });
                    } else {
                        TitleMessagePopup.OpenTitleMessagePopup(null, Message.Get("6071"));
                    }
                }, null);
            }
        });
    }

    void OnBuyLock() {
        if (isShop) {
            OnBuyLock_shop();
        } else {
            OnBuyLock_tramp();
        }
    }

    /// <summary>
    /// Maps Type_cost to the resource type checked against Need_count. MEDAL_COIN is recognised by
    /// Cost_id instead, and any other cost fails an assertion and returns false.
    /// </summary>
    bool CheckResource() {
        MsgLord lord = Net.Instance.GetLord();
        if (item.Cost.Type_cost == "RUNE") {
            return Net.Instance.CheckResourceEnough(item.Cost.Need_count, NavigatorCondiType.RUNE);
        } else if (item.Cost.Type_cost == "GOLD") {
            return Net.Instance.CheckResourceEnough(item.Cost.Need_count, NavigatorCondiType.GOLD);
        } else if (item.Cost.Type_cost == "FOOD") {
            return Net.Instance.CheckResourceEnough(item.Cost.Need_count, NavigatorCondiType.FOOD);
        } else if (item.Cost.Type_cost == "MORALE") {
            return Net.Instance.CheckResourceEnough(item.Cost.Need_count, NavigatorCondiType.MORALE);
        }else if (item.Cost.Cost_id != null && item.Cost.Cost_id == "MEDAL_COIN") {
            return Net.Instance.CheckResourceEnough(item.Cost.Need_count, NavigatorCondiType.MEDAL_COIN);
        }
        log.Assert.Fail(this, "I don't know costType");
        return false;
    }
}
