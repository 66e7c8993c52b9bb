/*
 * Holds an item shop response as sixteen optional fields and converts it between LitJson data and
 * the Thrift wire format. Each property setter raises a matching flag in the Isset struct, and
 * Write sends only flagged fields, so those flags decide what goes out. The JSON Read looks fields
 * up either by numeric key or by field name, depending on its flag. The protocol Read dispatches
 * on Thrift field IDs 1 to 16. Both Reads build nested lists by creating each element and handing
 * it to that element's own Read, and ToString renders a one-line summary of the current values.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

using LitJson;


/// <summary>
/// Implements TBase so it can be read and written through a TProtocol like any other Thrift struct.
/// The nested Isset struct carries the same Serializable attribute, so the presence flags travel
/// with the values.
/// </summary>
[Serializable]
public class MsgItemShopResponse : TBase
{
  /// <summary>
  /// Backing fields are declared in Thrift field-ID order, from _picks as ID 1 (JSON schema key
  /// "1") through _is_in_sway_recommend as ID 16. Reference fields start null, so a list that was
  /// never read or assigned stays null, not empty.
  /// </summary>
  private List<MsgPick> _picks;
  private List<MsgShopItem> _items;
  private List<MsgCashItem> _cash_items;
  private List<MsgCashItem> _event_cash_items;
  /// <summary>
  /// An int cannot tell absent from zero, so __isset.cash_event_expires_in alone marks it present;
  /// a value of 0 with the flag set is still written by Write.
  /// </summary>
  private int _cash_event_expires_in;
  private List<MsgRuneshopbanner> _banners;
  private List<MsgPackItem> _package_items;
  private List<MsgPackItem> _event_package_items;
  private List<MsgCashItem> _daily_cash_items;
  private List<MsgPick> _event_picks;
  private List<MsgShopBanner> _shop_banners;
  /// <summary>
  /// The only nested value that is not a list; it is read and written as one struct under field ID
  /// 12.
  /// </summary>
  private MsgExpansionShop _expansion_shop;
  private List<MsgShopLabel> _shop_labels;
  private List<MsgShopInnerBanner> _shop_inner_banners;
  private List<MsgSwayItem> _sway_items;
  /// <summary>
  /// Like the int above, false is indistinguishable from unset without its flag in __isset.
  /// </summary>
  private bool _is_in_sway_recommend;

  public List<MsgPick> Picks
  {
    get
    {
      return _picks;
    }
    set
    {
      // Every setter raises its flag even when given null. Write also checks for null on reference
      // fields, so assigning null marks the field as set but sends nothing for it.
      __isset.picks = true;
      this._picks = value;
    }
  }

  public List<MsgShopItem> Items
  {
    get
    {
      return _items;
    }
    set
    {
      __isset.items = true;
      this._items = value;
    }
  }

  public List<MsgCashItem> Cash_items
  {
    get
    {
      return _cash_items;
    }
    set
    {
      __isset.cash_items = true;
      this._cash_items = value;
    }
  }

  public List<MsgCashItem> Event_cash_items
  {
    get
    {
      return _event_cash_items;
    }
    set
    {
      __isset.event_cash_items = true;
      this._event_cash_items = value;
    }
  }

  /// <summary>
  /// Returns 0 when never set; callers that need to know whether the server sent it must check
  /// __isset.cash_event_expires_in.
  /// </summary>
  public int Cash_event_expires_in
  {
    get
    {
      return _cash_event_expires_in;
    }
    set
    {
      __isset.cash_event_expires_in = true;
      this._cash_event_expires_in = value;
    }
  }

  public List<MsgRuneshopbanner> Banners
  {
    get
    {
      return _banners;
    }
    set
    {
      __isset.banners = true;
      this._banners = value;
    }
  }

  public List<MsgPackItem> Package_items
  {
    get
    {
      return _package_items;
    }
    set
    {
      __isset.package_items = true;
      this._package_items = value;
    }
  }

  public List<MsgPackItem> Event_package_items
  {
    get
    {
      return _event_package_items;
    }
    set
    {
      __isset.event_package_items = true;
      this._event_package_items = value;
    }
  }

  public List<MsgCashItem> Daily_cash_items
  {
    get
    {
      return _daily_cash_items;
    }
    set
    {
      __isset.daily_cash_items = true;
      this._daily_cash_items = value;
    }
  }

  public List<MsgPick> Event_picks
  {
    get
    {
      return _event_picks;
    }
    set
    {
      __isset.event_picks = true;
      this._event_picks = value;
    }
  }

  public List<MsgShopBanner> Shop_banners
  {
    get
    {
      return _shop_banners;
    }
    set
    {
      __isset.shop_banners = true;
      this._shop_banners = value;
    }
  }

  public MsgExpansionShop Expansion_shop
  {
    get
    {
      return _expansion_shop;
    }
    set
    {
      __isset.expansion_shop = true;
      this._expansion_shop = value;
    }
  }

  public List<MsgShopLabel> Shop_labels
  {
    get
    {
      return _shop_labels;
    }
    set
    {
      __isset.shop_labels = true;
      this._shop_labels = value;
    }
  }

  public List<MsgShopInnerBanner> Shop_inner_banners
  {
    get
    {
      return _shop_inner_banners;
    }
    set
    {
      __isset.shop_inner_banners = true;
      this._shop_inner_banners = value;
    }
  }

  public List<MsgSwayItem> Sway_items
  {
    get
    {
      return _sway_items;
    }
    set
    {
      __isset.sway_items = true;
      this._sway_items = value;
    }
  }

  /// <summary>
  /// Returns false when never set; __isset.is_in_sway_recommend tells whether false was actually
  /// received or assigned.
  /// </summary>
  public bool Is_in_sway_recommend
  {
    get
    {
      return _is_in_sway_recommend;
    }
    set
    {
      __isset.is_in_sway_recommend = true;
      this._is_in_sway_recommend = value;
    }
  }

  /// <summary>
  /// Public and mutable, so a caller can clear a flag directly to keep a field out of Write while
  /// its value stays in place. As a struct field it needs no allocation and starts with every flag
  /// false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool picks;
    public bool items;
    public bool cash_items;
    public bool event_cash_items;
    public bool cash_event_expires_in;
    public bool banners;
    public bool package_items;
    public bool event_package_items;
    public bool daily_cash_items;
    public bool event_picks;
    public bool shop_banners;
    public bool expansion_shop;
    public bool shop_labels;
    public bool shop_inner_banners;
    public bool sway_items;
    public bool is_in_sway_recommend;
  }

  /// <summary>
  /// Leaves every flag false and every reference null, so calling Write on a fresh instance emits
  /// only the stop marker.
  /// </summary>
  public MsgItemShopResponse() {
  }

  /// <summary>
  /// Fills fields from a LitJson object, one block per field in ID order. With use_schema true the
  /// keys are the field IDs as strings, "1" to "16"; otherwise they are the snake_case field names.
  /// The same flag is passed to every nested Read, so a whole tree must use one key style. A field
  /// whose lookup yields null is left as it was, so reading into an existing instance merges into
  /// it rather than resetting it.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {

    {
      string _schema_key_1 = null;
      // For example, with use_schema true Picks is looked up under "1", and with false under
      // "picks"; every later block follows the same pattern.
      if (use_schema)
        {
          _schema_key_1 = "1";
        }
      else
      {
        _schema_key_1 = "picks";
      }
      // A null result is treated as absent: the field, its list and its flag all stay unchanged.
      if (_v_a_l_u_e [_schema_key_1] != null)
      {
        // The Picks setter on the next line raises this flag as well; either way the field counts
        // as present even if the array turns out empty.
        this.__isset.picks = true;
        // A fresh list replaces any earlier one, so reading twice does not append to content from
        // the first read.
        this.Picks = new List<MsgPick>();
        JsonData _v__picks = _v_a_l_u_e [_schema_key_1];
        // Count is the number of entries in the JSON array; an empty array leaves an empty but
        // flagged list. Each entry becomes a new MsgPick filled by its own Read with the same key
        // style.
        for (int _count_2 = 0; _count_2 < _v__picks.Count; _count_2++)
        {
          MsgPick _v__picks_element;
          _v__picks_element = new MsgPick();
          _v__picks_element.Read (_v__picks [_count_2], use_schema);

          // Elements are added in array order, so list indexes match the source JSON.
          Picks.Add(_v__picks_element);
        }
      }
    }
    {
      string _schema_key_3 = null;
      if (use_schema)
        {
          _schema_key_3 = "2";
        }
      else
      {
        _schema_key_3 = "items";
      }
      if (_v_a_l_u_e [_schema_key_3] != null)
      {
        this.__isset.items = true;
        this.Items = new List<MsgShopItem>();
        JsonData _v__items = _v_a_l_u_e [_schema_key_3];
        for (int _count_4 = 0; _count_4 < _v__items.Count; _count_4++)
        {
          MsgShopItem _v__items_element;
          _v__items_element = new MsgShopItem();
          // Each MsgShopItem reads its own entry, so key style and layout inside the entry are
          // handled by that type.
          _v__items_element.Read (_v__items [_count_4], use_schema);

          Items.Add(_v__items_element);
        }
      }
    }
    {
      string _schema_key_5 = null;
      if (use_schema)
        {
          _schema_key_5 = "3";
        }
      else
      {
        _schema_key_5 = "cash_items";
      }
      // Cash_items, Event_cash_items and Daily_cash_items all hold MsgCashItem and differ only in
      // key: "3", "4" and "9", or their names.
      if (_v_a_l_u_e [_schema_key_5] != null)
      {
        this.__isset.cash_items = true;
        this.Cash_items = new List<MsgCashItem>();
        JsonData _v__cash_items = _v_a_l_u_e [_schema_key_5];
        for (int _count_6 = 0; _count_6 < _v__cash_items.Count; _count_6++)
        {
          MsgCashItem _v__cash_items_element;
          _v__cash_items_element = new MsgCashItem();
          _v__cash_items_element.Read (_v__cash_items [_count_6], use_schema);

          Cash_items.Add(_v__cash_items_element);
        }
      }
    }
    {
      string _schema_key_7 = null;
      if (use_schema)
        {
          _schema_key_7 = "4";
        }
      else
      {
        _schema_key_7 = "event_cash_items";
      }
      if (_v_a_l_u_e [_schema_key_7] != null)
      {
        this.__isset.event_cash_items = true;
        this.Event_cash_items = new List<MsgCashItem>();
        JsonData _v__event_cash_items = _v_a_l_u_e [_schema_key_7];
        for (int _count_8 = 0; _count_8 < _v__event_cash_items.Count; _count_8++)
        {
          MsgCashItem _v__event_cash_items_element;
          _v__event_cash_items_element = new MsgCashItem();
          _v__event_cash_items_element.Read (_v__event_cash_items [_count_8], use_schema);

          Event_cash_items.Add(_v__event_cash_items_element);
        }
      }
    }
    {
      string _schema_key_9 = null;
      if (use_schema)
        {
          _schema_key_9 = "5";
        }
      else
      {
        _schema_key_9 = "cash_event_expires_in";
      }
      // Unlike the list fields, this one has no nested Read; the value is converted directly.
      if (_v_a_l_u_e [_schema_key_9] != null)
      {
        this.__isset.cash_event_expires_in = true;
        // The explicit (int) cast uses LitJson's conversion operator, so the JSON value must be
        // held as an integer for the cast to succeed.
        this.Cash_event_expires_in = (int)_v_a_l_u_e [_schema_key_9];
      }
    }
    {
      string _schema_key_10 = null;
      if (use_schema)
        {
          _schema_key_10 = "6";
        }
      else
      {
        _schema_key_10 = "banners";
      }
      if (_v_a_l_u_e [_schema_key_10] != null)
      {
        this.__isset.banners = true;
        // Key 6 holds MsgRuneshopbanner entries, a different element type from the MsgShopBanner
        // entries under key 11; the two lists are separate fields.
        this.Banners = new List<MsgRuneshopbanner>();
        JsonData _v__banners = _v_a_l_u_e [_schema_key_10];
        for (int _count_11 = 0; _count_11 < _v__banners.Count; _count_11++)
        {
          MsgRuneshopbanner _v__banners_element;
          _v__banners_element = new MsgRuneshopbanner();
          _v__banners_element.Read (_v__banners [_count_11], use_schema);

          Banners.Add(_v__banners_element);
        }
      }
    }
    {
      string _schema_key_12 = null;
      if (use_schema)
        {
          _schema_key_12 = "7";
        }
      else
      {
        _schema_key_12 = "package_items";
      }
      if (_v_a_l_u_e [_schema_key_12] != null)
      {
        this.__isset.package_items = true;
        // Package_items and Event_package_items, keys "7" and "8", share the MsgPackItem element
        // type.
        this.Package_items = new List<MsgPackItem>();
        JsonData _v__package_items = _v_a_l_u_e [_schema_key_12];
        for (int _count_13 = 0; _count_13 < _v__package_items.Count; _count_13++)
        {
          MsgPackItem _v__package_items_element;
          _v__package_items_element = new MsgPackItem();
          _v__package_items_element.Read (_v__package_items [_count_13], use_schema);

          Package_items.Add(_v__package_items_element);
        }
      }
    }
    {
      string _schema_key_14 = null;
      if (use_schema)
        {
          _schema_key_14 = "8";
        }
      else
      {
        _schema_key_14 = "event_package_items";
      }
      if (_v_a_l_u_e [_schema_key_14] != null)
      {
        this.__isset.event_package_items = true;
        this.Event_package_items = new List<MsgPackItem>();
        JsonData _v__event_package_items = _v_a_l_u_e [_schema_key_14];
        for (int _count_15 = 0; _count_15 < _v__event_package_items.Count; _count_15++)
        {
          MsgPackItem _v__event_package_items_element;
          _v__event_package_items_element = new MsgPackItem();
          _v__event_package_items_element.Read (_v__event_package_items [_count_15], use_schema);

          Event_package_items.Add(_v__event_package_items_element);
        }
      }
    }
    {
      string _schema_key_16 = null;
      if (use_schema)
        {
          _schema_key_16 = "9";
        }
      else
      {
        _schema_key_16 = "daily_cash_items";
      }
      if (_v_a_l_u_e [_schema_key_16] != null)
      {
        this.__isset.daily_cash_items = true;
        this.Daily_cash_items = new List<MsgCashItem>();
        JsonData _v__daily_cash_items = _v_a_l_u_e [_schema_key_16];
        for (int _count_17 = 0; _count_17 < _v__daily_cash_items.Count; _count_17++)
        {
          MsgCashItem _v__daily_cash_items_element;
          _v__daily_cash_items_element = new MsgCashItem();
          _v__daily_cash_items_element.Read (_v__daily_cash_items [_count_17], use_schema);

          Daily_cash_items.Add(_v__daily_cash_items_element);
        }
      }
    }
    {
      string _schema_key_18 = null;
      if (use_schema)
        {
          _schema_key_18 = "10";
        }
      else
      {
        _schema_key_18 = "event_picks";
      }
      if (_v_a_l_u_e [_schema_key_18] != null)
      {
        this.__isset.event_picks = true;
        // Key 10 reuses MsgPick, the same element type as Picks under key 1.
        this.Event_picks = new List<MsgPick>();
        JsonData _v__event_picks = _v_a_l_u_e [_schema_key_18];
        for (int _count_19 = 0; _count_19 < _v__event_picks.Count; _count_19++)
        {
          MsgPick _v__event_picks_element;
          _v__event_picks_element = new MsgPick();
          _v__event_picks_element.Read (_v__event_picks [_count_19], use_schema);

          Event_picks.Add(_v__event_picks_element);
        }
      }
    }
    {
      string _schema_key_20 = null;
      if (use_schema)
        {
          _schema_key_20 = "11";
        }
      else
      {
        _schema_key_20 = "shop_banners";
      }
      if (_v_a_l_u_e [_schema_key_20] != null)
      {
        this.__isset.shop_banners = true;
        this.Shop_banners = new List<MsgShopBanner>();
        JsonData _v__shop_banners = _v_a_l_u_e [_schema_key_20];
        for (int _count_21 = 0; _count_21 < _v__shop_banners.Count; _count_21++)
        {
          MsgShopBanner _v__shop_banners_element;
          _v__shop_banners_element = new MsgShopBanner();
          _v__shop_banners_element.Read (_v__shop_banners [_count_21], use_schema);

          Shop_banners.Add(_v__shop_banners_element);
        }
      }
    }
    {
      string _schema_key_22 = null;
      if (use_schema)
        {
          _schema_key_22 = "12";
        }
      else
      {
        _schema_key_22 = "expansion_shop";
      }
      // Key 12 holds one object rather than an array, so a single MsgExpansionShop reads the whole
      // value.
      if (_v_a_l_u_e [_schema_key_22] != null)
      {
        this.__isset.expansion_shop = true;
        // The flag and the new instance are in place before the nested Read runs, so if that Read
        // throws, the field is left flagged and partly filled.
        this.Expansion_shop = new MsgExpansionShop();
        this.Expansion_shop.Read (_v_a_l_u_e [_schema_key_22], use_schema);
      }
    }
    {
      string _schema_key_23 = null;
      if (use_schema)
        {
          _schema_key_23 = "13";
        }
      else
      {
        _schema_key_23 = "shop_labels";
      }
      if (_v_a_l_u_e [_schema_key_23] != null)
      {
        this.__isset.shop_labels = true;
        // Key 13 follows the same replace-then-fill steps as the other lists.
        this.Shop_labels = new List<MsgShopLabel>();
        JsonData _v__shop_labels = _v_a_l_u_e [_schema_key_23];
        for (int _count_24 = 0; _count_24 < _v__shop_labels.Count; _count_24++)
        {
          MsgShopLabel _v__shop_labels_element;
          _v__shop_labels_element = new MsgShopLabel();
          _v__shop_labels_element.Read (_v__shop_labels [_count_24], use_schema);

          Shop_labels.Add(_v__shop_labels_element);
        }
      }
    }
    {
      string _schema_key_25 = null;
      if (use_schema)
        {
          _schema_key_25 = "14";
        }
      else
      {
        _schema_key_25 = "shop_inner_banners";
      }
      if (_v_a_l_u_e [_schema_key_25] != null)
      {
        this.__isset.shop_inner_banners = true;
        this.Shop_inner_banners = new List<MsgShopInnerBanner>();
        JsonData _v__shop_inner_banners = _v_a_l_u_e [_schema_key_25];
        for (int _count_26 = 0; _count_26 < _v__shop_inner_banners.Count; _count_26++)
        {
          MsgShopInnerBanner _v__shop_inner_banners_element;
          _v__shop_inner_banners_element = new MsgShopInnerBanner();
          _v__shop_inner_banners_element.Read (_v__shop_inner_banners [_count_26], use_schema);

          Shop_inner_banners.Add(_v__shop_inner_banners_element);
        }
      }
    }
    {
      string _schema_key_27 = null;
      if (use_schema)
        {
          _schema_key_27 = "15";
        }
      else
      {
        _schema_key_27 = "sway_items";
      }
      if (_v_a_l_u_e [_schema_key_27] != null)
      {
        this.__isset.sway_items = true;
        // Key 15, like every list here, is rebuilt from scratch on each read in which it is
        // present.
        this.Sway_items = new List<MsgSwayItem>();
        JsonData _v__sway_items = _v_a_l_u_e [_schema_key_27];
        for (int _count_28 = 0; _count_28 < _v__sway_items.Count; _count_28++)
        {
          MsgSwayItem _v__sway_items_element;
          _v__sway_items_element = new MsgSwayItem();
          _v__sway_items_element.Read (_v__sway_items [_count_28], use_schema);

          Sway_items.Add(_v__sway_items_element);
        }
      }
    }
    {
      string _schema_key_29 = null;
      if (use_schema)
        {
          _schema_key_29 = "16";
        }
      else
      {
        _schema_key_29 = "is_in_sway_recommend";
      }
      if (_v_a_l_u_e [_schema_key_29] != null)
      {
        this.__isset.is_in_sway_recommend = true;
        // Key 16 is converted with LitJson's explicit bool cast, so the JSON value must be held as
        // a boolean.
        this.Is_in_sway_recommend = (bool)_v_a_l_u_e [_schema_key_29];
      }
    }
  }

  /// <summary>
  /// Reads one struct from the protocol by looping over field headers until the Stop marker and
  /// dispatching on field ID. Each case also checks the wire type; a mismatch or an unknown ID is
  /// handed to TProtocolUtil.Skip, which consumes that field's bytes so the stream stays aligned
  /// for the next header. Fields absent from the stream keep their current values and flags. This
  /// method never touches __isset directly; the property setters raise the flags as values are
  /// assigned.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin ();
    while (true)
    {
      field = iprot.ReadFieldBegin ();
      // Stop ends the struct and skips ReadFieldEnd for that header; it pairs with the single
      // WriteFieldStop at the end of Write.
      if (field.Type == TType.Stop) { 
        break;
      }
      // These IDs are the same numbers the JSON Read uses as schema keys, so ID 3 here is key "3"
      // there.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              // If ID 1 appears more than once in the stream, the later list replaces the earlier
              // one.
              this.Picks = new List<MsgPick>();
              // The count in the list header drives the loop, so exactly that many elements are
              // read before the list is closed.
              TList _list30 = iprot.ReadListBegin();
              for( int _i31 = 0; _i31 < _list30.Count; ++_i31)
              {
                MsgPick _elem32;
                _elem32 = new MsgPick();
                _elem32 = new MsgPick();
                // Each element reads its own complete struct, advancing the protocol past it
                // before the next element starts.
                _elem32.Read(iprot);
                this.Picks.Add(_elem32);
              }
              // ReadListEnd must come after the last element so the protocol closes the list
              // before the next field header is read.
              iprot.ReadListEnd();
            }
          } else { 
            // Skipping a field with the right ID but the wrong type leaves Picks and its flag
            // unchanged.
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              this.Items = new List<MsgShopItem>();
              TList _list33 = iprot.ReadListBegin();
              for( int _i34 = 0; _i34 < _list33.Count; ++_i34)
              {
                MsgShopItem _elem35;
                _elem35 = new MsgShopItem();
                _elem35 = new MsgShopItem();
                _elem35.Read(iprot);
                this.Items.Add(_elem35);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              this.Cash_items = new List<MsgCashItem>();
              TList _list36 = iprot.ReadListBegin();
              for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
              {
                MsgCashItem _elem38;
                _elem38 = new MsgCashItem();
                _elem38 = new MsgCashItem();
                _elem38.Read(iprot);
                this.Cash_items.Add(_elem38);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              this.Event_cash_items = new List<MsgCashItem>();
              TList _list39 = iprot.ReadListBegin();
              for( int _i40 = 0; _i40 < _list39.Count; ++_i40)
              {
                MsgCashItem _elem41;
                _elem41 = new MsgCashItem();
                _elem41 = new MsgCashItem();
                _elem41.Read(iprot);
                this.Event_cash_items.Add(_elem41);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          // ID 5 must arrive as I32; assigning through the property raises its flag.
          if (field.Type == TType.I32) {
            Cash_event_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              this.Banners = new List<MsgRuneshopbanner>();
              TList _list42 = iprot.ReadListBegin();
              for( int _i43 = 0; _i43 < _list42.Count; ++_i43)
              {
                MsgRuneshopbanner _elem44;
                _elem44 = new MsgRuneshopbanner();
                _elem44 = new MsgRuneshopbanner();
                _elem44.Read(iprot);
                this.Banners.Add(_elem44);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              this.Package_items = new List<MsgPackItem>();
              TList _list45 = iprot.ReadListBegin();
              for( int _i46 = 0; _i46 < _list45.Count; ++_i46)
              {
                MsgPackItem _elem47;
                _elem47 = new MsgPackItem();
                _elem47 = new MsgPackItem();
                _elem47.Read(iprot);
                this.Package_items.Add(_elem47);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              this.Event_package_items = new List<MsgPackItem>();
              TList _list48 = iprot.ReadListBegin();
              for( int _i49 = 0; _i49 < _list48.Count; ++_i49)
              {
                MsgPackItem _elem50;
                _elem50 = new MsgPackItem();
                _elem50 = new MsgPackItem();
                _elem50.Read(iprot);
                this.Event_package_items.Add(_elem50);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.List) {
            {
              this.Daily_cash_items = new List<MsgCashItem>();
              TList _list51 = iprot.ReadListBegin();
              for( int _i52 = 0; _i52 < _list51.Count; ++_i52)
              {
                MsgCashItem _elem53;
                _elem53 = new MsgCashItem();
                _elem53 = new MsgCashItem();
                _elem53.Read(iprot);
                this.Daily_cash_items.Add(_elem53);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.List) {
            {
              this.Event_picks = new List<MsgPick>();
              TList _list54 = iprot.ReadListBegin();
              for( int _i55 = 0; _i55 < _list54.Count; ++_i55)
              {
                MsgPick _elem56;
                _elem56 = new MsgPick();
                _elem56 = new MsgPick();
                _elem56.Read(iprot);
                this.Event_picks.Add(_elem56);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.List) {
            {
              this.Shop_banners = new List<MsgShopBanner>();
              TList _list57 = iprot.ReadListBegin();
              for( int _i58 = 0; _i58 < _list57.Count; ++_i58)
              {
                MsgShopBanner _elem59;
                _elem59 = new MsgShopBanner();
                _elem59 = new MsgShopBanner();
                _elem59.Read(iprot);
                this.Shop_banners.Add(_elem59);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 12:
          // ID 12 is expected as Struct, not List; a fresh MsgExpansionShop replaces any earlier
          // one before its own Read consumes the nested struct.
          if (field.Type == TType.Struct) {
            Expansion_shop = new MsgExpansionShop();
            Expansion_shop.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 13:
          if (field.Type == TType.List) {
            {
              this.Shop_labels = new List<MsgShopLabel>();
              TList _list60 = iprot.ReadListBegin();
              for( int _i61 = 0; _i61 < _list60.Count; ++_i61)
              {
                MsgShopLabel _elem62;
                _elem62 = new MsgShopLabel();
                _elem62 = new MsgShopLabel();
                _elem62.Read(iprot);
                this.Shop_labels.Add(_elem62);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 14:
          if (field.Type == TType.List) {
            {
              this.Shop_inner_banners = new List<MsgShopInnerBanner>();
              TList _list63 = iprot.ReadListBegin();
              for( int _i64 = 0; _i64 < _list63.Count; ++_i64)
              {
                MsgShopInnerBanner _elem65;
                _elem65 = new MsgShopInnerBanner();
                _elem65 = new MsgShopInnerBanner();
                _elem65.Read(iprot);
                this.Shop_inner_banners.Add(_elem65);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 15:
          if (field.Type == TType.List) {
            {
              this.Sway_items = new List<MsgSwayItem>();
              TList _list66 = iprot.ReadListBegin();
              for( int _i67 = 0; _i67 < _list66.Count; ++_i67)
              {
                MsgSwayItem _elem68;
                _elem68 = new MsgSwayItem();
                _elem68 = new MsgSwayItem();
                _elem68.Read(iprot);
                this.Sway_items.Add(_elem68);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 16:
          // ID 16 must arrive as Bool; any other type is skipped and the current value is kept.
          if (field.Type == TType.Bool) {
            Is_in_sway_recommend = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        // Any ID outside 1 to 16 is skipped, so extra fields in the stream do not stop the read.
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, including skipped ones, keeping begin and end calls
      // paired.
      iprot.ReadFieldEnd();
    }
    // Closes the struct opened by ReadStructBegin; a caller reading a nested struct depends on
    // this to resume the outer one.
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes field headers in ID order from 1 to 16, then a stop marker. A list or struct field is
  /// written only when its flag is set and its value is not null; the int and bool fields need only
  /// the flag. For example, an instance where only Items was assigned writes field 2 with its list,
  /// then the stop marker, and nothing else.
  /// </summary>
  public void Write(TProtocol oprot) {
    // The name is a label passed to the protocol; whether it reaches the wire depends on the
    // protocol in use.
    TStruct struc = new TStruct("MsgItemShopResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused; each block overwrites Name, Type and ID before WriteFieldBegin, so all
    // three must be set together in any new block.
    TField field = new TField();
    // Both checks are needed: a flag can be true while the list is null (null assigned through the
    // setter), and a non-null list is still skipped when its flag has been cleared.
    if (Picks != null && __isset.picks) {
      field.Name = "picks";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records element type Struct and the count taken before iterating, which must
        // equal the number of elements the loop writes.
        oprot.WriteListBegin(new TList(TType.Struct, Picks.Count));
        foreach (MsgPick _iter69 in Picks)
        {
          // Each element writes its own full struct, including its own stop marker, so the
          // reader's nested Read knows where the element ends.
          _iter69.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Items != null && __isset.items) {
      field.Name = "items";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Items.Count));
        foreach (MsgShopItem _iter70 in Items)
        {
          _iter70.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Cash_items != null && __isset.cash_items) {
      field.Name = "cash_items";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Cash_items.Count));
        foreach (MsgCashItem _iter71 in Cash_items)
        {
          _iter71.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Event_cash_items != null && __isset.event_cash_items) {
      field.Name = "event_cash_items";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Event_cash_items.Count));
        foreach (MsgCashItem _iter72 in Event_cash_items)
        {
          _iter72.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // No null check here because an int always has a value; the flag alone decides, so a set 0 is
    // written as 0.
    if (__isset.cash_event_expires_in) {
      field.Name = "cash_event_expires_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cash_event_expires_in);
      oprot.WriteFieldEnd();
    }
    if (Banners != null && __isset.banners) {
      field.Name = "banners";
      field.Type = TType.List;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      {
        // Banners goes out under ID 6 with the same header-then-elements layout as every other
        // list field.
        oprot.WriteListBegin(new TList(TType.Struct, Banners.Count));
        foreach (MsgRuneshopbanner _iter73 in Banners)
        {
          _iter73.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Package_items != null && __isset.package_items) {
      field.Name = "package_items";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Package_items.Count));
        foreach (MsgPackItem _iter74 in Package_items)
        {
          _iter74.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Event_package_items != null && __isset.event_package_items) {
      field.Name = "event_package_items";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Event_package_items.Count));
        foreach (MsgPackItem _iter75 in Event_package_items)
        {
          _iter75.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Daily_cash_items != null && __isset.daily_cash_items) {
      field.Name = "daily_cash_items";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Daily_cash_items.Count));
        foreach (MsgCashItem _iter76 in Daily_cash_items)
        {
          _iter76.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Event_picks != null && __isset.event_picks) {
      field.Name = "event_picks";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Event_picks.Count));
        foreach (MsgPick _iter77 in Event_picks)
        {
          _iter77.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Shop_banners != null && __isset.shop_banners) {
      field.Name = "shop_banners";
      field.Type = TType.List;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Shop_banners.Count));
        foreach (MsgShopBanner _iter78 in Shop_banners)
        {
          _iter78.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Written as a single struct under ID 12, with no list header, matching the Struct case in the
    // protocol Read.
    if (Expansion_shop != null && __isset.expansion_shop) {
      field.Name = "expansion_shop";
      field.Type = TType.Struct;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      Expansion_shop.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Shop_labels != null && __isset.shop_labels) {
      field.Name = "shop_labels";
      field.Type = TType.List;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Shop_labels.Count));
        foreach (MsgShopLabel _iter79 in Shop_labels)
        {
          _iter79.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Shop_inner_banners != null && __isset.shop_inner_banners) {
      field.Name = "shop_inner_banners";
      field.Type = TType.List;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Shop_inner_banners.Count));
        foreach (MsgShopInnerBanner _iter80 in Shop_inner_banners)
        {
          _iter80.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Sway_items != null && __isset.sway_items) {
      field.Name = "sway_items";
      field.Type = TType.List;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Sway_items.Count));
        foreach (MsgSwayItem _iter81 in Sway_items)
        {
          _iter81.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Same rule as the int field: only the flag is checked, so a set false is still written.
    if (__isset.is_in_sway_recommend) {
      field.Name = "is_in_sway_recommend";
      field.Type = TType.Bool;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_in_sway_recommend);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the receiving Read loop; without it the reader would keep reading field
    // headers past the end of this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Appends each field in declaration order. Lists go through StringBuilder.Append(object), which
  /// calls List's own ToString and so prints the list's type name rather than its elements; a null
  /// list appends nothing. Only Expansion_shop gets an explicit "&lt;null&gt;" placeholder. Flags
  /// are not consulted, so unset int and bool fields print their defaults.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemShopResponse(");
    __sb.Append("Picks: ");
    __sb.Append(Picks);
    __sb.Append(",Items: ");
    __sb.Append(Items);
    __sb.Append(",Cash_items: ");
    __sb.Append(Cash_items);
    __sb.Append(",Event_cash_items: ");
    __sb.Append(Event_cash_items);
    __sb.Append(",Cash_event_expires_in: ");
    // Prints 0 when the field was never set, the same as a received 0.
    __sb.Append(Cash_event_expires_in);
    __sb.Append(",Banners: ");
    __sb.Append(Banners);
    __sb.Append(",Package_items: ");
    __sb.Append(Package_items);
    __sb.Append(",Event_package_items: ");
    __sb.Append(Event_package_items);
    __sb.Append(",Daily_cash_items: ");
    __sb.Append(Daily_cash_items);
    __sb.Append(",Event_picks: ");
    __sb.Append(Event_picks);
    __sb.Append(",Shop_banners: ");
    __sb.Append(Shop_banners);
    __sb.Append(",Expansion_shop: ");
    // Expansion_shop's own ToString supplies its contents here.
    __sb.Append(Expansion_shop== null ? "<null>" : Expansion_shop.ToString());
    __sb.Append(",Shop_labels: ");
    __sb.Append(Shop_labels);
    __sb.Append(",Shop_inner_banners: ");
    __sb.Append(Shop_inner_banners);
    __sb.Append(",Sway_items: ");
    __sb.Append(Sway_items);
    __sb.Append(",Is_in_sway_recommend: ");
    // Prints True or False; an unset field shows False.
    __sb.Append(Is_in_sway_recommend);
    __sb.Append(")");
    return __sb.ToString();
  }

}
