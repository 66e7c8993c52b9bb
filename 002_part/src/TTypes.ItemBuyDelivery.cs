/*
 * Holds the message classes for buying and delivering items, each able to load itself from a
 * LitJson tree or a Thrift protocol and to write itself back to Thrift. Every class keeps private
 * backing fields behind properties whose setters raise a matching flag in its public __isset
 * struct. Read(JsonData, use_schema) looks each field up either by its numeric field id or by its
 * field name. Read(TProtocol) walks field headers until the stop marker, dispatching on the id.
 * Write emits only fields that are flagged and, for reference types, non-null. Nested structs and
 * list elements delegate to their own Read/Write, so the chosen key mode and the protocol pass
 * down the whole tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

/// <summary>
/// Carries one string under Thrift field id 1, which is also the JSON key "1" when the schema mode
/// is used.
/// </summary>
[Serializable]
public class MsgItemCheckbuyRequest : TBase
{
  /// <summary>
  /// The JSON reader writes this field directly and sets the flag itself, while the Thrift reader
  /// goes through the property, so both paths mark the field as present.
  /// </summary>
  private string _cash_item_id;

  public string Cash_item_id
  {
    get
    {
      return _cash_item_id;
    }
    set
    {
      // The flag is raised even when null is assigned; Write still leaves the field out because it
      // checks the value as well as the flag.
      __isset.cash_item_id = true;
      this._cash_item_id = value;
    }
  }

  
  /// <summary>
  /// A public struct field, so callers can clear a flag directly; a cleared flag keeps Write from
  /// sending the value even when it is set. On a new instance every flag is false.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cash_item_id;
  }

  /// <summary>
  /// With use_schema true the key is the field id "1", otherwise the name "cash_item_id", so the
  /// same value can arrive as {"1":"x"} or {"cash_item_id":"x"}.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string s_cash_item_id;
    if (use_schema) {
      s_cash_item_id = "1";
    } else {
      s_cash_item_id = "cash_item_id";
    }
    // Only a non-null lookup assigns the value and the flag; otherwise both keep whatever they
    // held before, so reading into a used instance can mix old and new data.
    if (_v_a_l_u_e [s_cash_item_id] != null) {
        __isset.cash_item_id = true;
        this._cash_item_id = (string)_v_a_l_u_e [s_cash_item_id];
    }
  }

  /// <summary>
  /// Reads field headers until TType.Stop; a known id with the expected wire type is decoded, and
  /// anything else is skipped, so senders may add fields without breaking this reader. Begin/End
  /// calls must pair up exactly as shown to keep the protocol's nesting in step.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            // Assigning through the property raises the flag, so a round-tripped message writes
            // the field again.
            Cash_item_id = iprot.ReadString();
          } else { 
            // Skip consumes the value of the unexpected type so the next ReadFieldBegin starts at
            // a field header.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Reuses one TField for every field; the name, type and id are overwritten before each
  /// WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemCheckbuyRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // For example, after Cash_item_id = "abc" the field is written with id 1, but after
    // Cash_item_id = null nothing but the stop marker is written.
    if (Cash_item_id != null && __isset.cash_item_id) {
      field.Name = "cash_item_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Cash_item_id);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the reader's field loop; without it Read(TProtocol) would keep reading
    // headers past the struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Cash_item_id appends nothing, giving "MsgItemCheckbuyRequest(Cash_item_id: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemCheckbuyRequest(");
    __sb.Append("Cash_item_id: ");
    __sb.Append(Cash_item_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Holds eight fields with Thrift ids 1 to 8, in the same order as the JSON schema keys "1" to "8":
/// a nested struct, a list of ints, four lists of structs across ids 3, 4, 6 and 7, one int, and a
/// list of popups.
/// </summary>
[Serializable]
public class MsgItemDeliveryResponse : TBase
{
  private MsgLord _lord_simple;
  private List<int> _rune_amounts;
  private List<MsgCashItem> _cash_items;
  private List<MsgCashItem> _event_cash_items;
  /// <summary>
  /// An int cannot be null, so the flag alone decides whether Write sends it; unset it reads 0.
  /// </summary>
  private int _cash_event_expires_in;
  private List<MsgRuneshopbanner> _banners;
  private List<MsgCashItem> _daily_cash_items;
  private List<MsgPackPopup> _popups;

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public List<int> Rune_amounts
  {
    get
    {
      return _rune_amounts;
    }
    set
    {
      __isset.rune_amounts = true;
      this._rune_amounts = value;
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

  public List<MsgPackPopup> Popups
  {
    get
    {
      return _popups;
    }
    set
    {
      __isset.popups = true;
      this._popups = value;
    }
  }

  
  /// <summary>
  /// One flag per field; a flag raised by a setter stays raised until reset directly through this
  /// struct.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool rune_amounts;
    public bool cash_items;
    public bool event_cash_items;
    public bool cash_event_expires_in;
    public bool banners;
    public bool daily_cash_items;
    public bool popups;
  }

  /// <summary>
  /// Each of the eight fields is looked up on its own, with the key chosen by use_schema, so any
  /// subset may be present; absent fields keep their earlier values.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string s_lord_simple;
    if (use_schema) {
      s_lord_simple = "1";
    } else {
      s_lord_simple = "lord_simple";
    }
    if (_v_a_l_u_e [s_lord_simple] != null) {
        __isset.lord_simple = true;
        // A fresh nested object is created before reading, so no earlier nested content is merged
        // into the new one.
        this._lord_simple = new MsgLord();
        this._lord_simple.Read (_v_a_l_u_e [s_lord_simple], use_schema);
    }
    string s_rune_amounts;
    if (use_schema) {
      s_rune_amounts = "2";
    } else {
      s_rune_amounts = "rune_amounts";
    }
    if (_v_a_l_u_e [s_rune_amounts] != null) {
        __isset.rune_amounts = true;
        this._rune_amounts = new List<int>();
        JsonData rune_amounts_list = _v_a_l_u_e [s_rune_amounts];
        // Walks the JSON array by index; for [5, 10] the list becomes two ints, and an empty array
        // still raises the flag with an empty list.
        for (int _i0 = 0; _i0 < rune_amounts_list.Count; _i0++) {
            // Each element goes through LitJson's explicit int conversion of the node.
            this._rune_amounts.Add((int)rune_amounts_list [_i0]);
        }
    }
    string s_cash_items;
    if (use_schema) {
      s_cash_items = "3";
    } else {
      s_cash_items = "cash_items";
    }
    if (_v_a_l_u_e [s_cash_items] != null) {
        __isset.cash_items = true;
        // A new list replaces any earlier one, so entries are never appended to a list from a
        // previous read.
        this._cash_items = new List<MsgCashItem>();
        JsonData cash_items_list = _v_a_l_u_e [s_cash_items];
        for (int _i1 = 0; _i1 < cash_items_list.Count; _i1++) {
            MsgCashItem _list_element2 = new MsgCashItem();
            // The same use_schema value is passed down, so keys inside every element follow the
            // same numeric-or-name mode as this level.
            _list_element2.Read (cash_items_list [_i1], use_schema);
            this._cash_items.Add(_list_element2);
        }
    }
    string s_event_cash_items;
    if (use_schema) {
      s_event_cash_items = "4";
    } else {
      s_event_cash_items = "event_cash_items";
    }
    if (_v_a_l_u_e [s_event_cash_items] != null) {
        __isset.event_cash_items = true;
        this._event_cash_items = new List<MsgCashItem>();
        JsonData event_cash_items_list = _v_a_l_u_e [s_event_cash_items];
        for (int _i3 = 0; _i3 < event_cash_items_list.Count; _i3++) {
            MsgCashItem _list_element4 = new MsgCashItem();
            _list_element4.Read (event_cash_items_list [_i3], use_schema);
            this._event_cash_items.Add(_list_element4);
        }
    }
    string s_cash_event_expires_in;
    if (use_schema) {
      s_cash_event_expires_in = "5";
    } else {
      s_cash_event_expires_in = "cash_event_expires_in";
    }
    if (_v_a_l_u_e [s_cash_event_expires_in] != null) {
        __isset.cash_event_expires_in = true;
        // Read through LitJson's explicit int conversion, matching the I32 type used on the Thrift
        // path.
        this._cash_event_expires_in = (int)_v_a_l_u_e [s_cash_event_expires_in];
    }
    string s_banners;
    if (use_schema) {
      s_banners = "6";
    } else {
      s_banners = "banners";
    }
    if (_v_a_l_u_e [s_banners] != null) {
        __isset.banners = true;
        this._banners = new List<MsgRuneshopbanner>();
        JsonData banners_list = _v_a_l_u_e [s_banners];
        for (int _i5 = 0; _i5 < banners_list.Count; _i5++) {
            MsgRuneshopbanner _list_element6 = new MsgRuneshopbanner();
            // Each banner entry is parsed by its own Read, so its key mode also follows
            // use_schema.
            _list_element6.Read (banners_list [_i5], use_schema);
            this._banners.Add(_list_element6);
        }
    }
    string s_daily_cash_items;
    if (use_schema) {
      s_daily_cash_items = "7";
    } else {
      s_daily_cash_items = "daily_cash_items";
    }
    if (_v_a_l_u_e [s_daily_cash_items] != null) {
        __isset.daily_cash_items = true;
        this._daily_cash_items = new List<MsgCashItem>();
        JsonData daily_cash_items_list = _v_a_l_u_e [s_daily_cash_items];
        for (int _i7 = 0; _i7 < daily_cash_items_list.Count; _i7++) {
            MsgCashItem _list_element8 = new MsgCashItem();
            // Daily entries are parsed exactly like the other item lists, only into their own
            // list.
            _list_element8.Read (daily_cash_items_list [_i7], use_schema);
            this._daily_cash_items.Add(_list_element8);
        }
    }
    string s_popups;
    if (use_schema) {
      s_popups = "8";
    } else {
      s_popups = "popups";
    }
    if (_v_a_l_u_e [s_popups] != null) {
        __isset.popups = true;
        this._popups = new List<MsgPackPopup>();
        JsonData popups_list = _v_a_l_u_e [s_popups];
        for (int _i9 = 0; _i9 < popups_list.Count; _i9++) {
            MsgPackPopup _list_element10 = new MsgPackPopup();
            // Popups use the schema key "8", which matches their Thrift field id.
            _list_element10.Read (popups_list [_i9], use_schema);
            this._popups.Add(_list_element10);
        }
    }
  }

  /// <summary>
  /// Same header loop as the other readers; for list fields the type check covers only the outer
  /// TType.List, not the element type from the list header.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            // The property setter raises the flag before the nested read runs, so if that read
            // throws the flag stays set with a partly filled object.
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Rune_amounts = new List<int>();
              // The list header carries the element count, and the loop reads exactly that many
              // I32 values; a count of 0 yields an empty list with the flag set.
              TList _list11 = iprot.ReadListBegin();
              for( int _i12 = 0; _i12 < _list11.Count; ++_i12)
              {
                int _elem13 = 0;
                _elem13 = iprot.ReadI32();
                Rune_amounts.Add(_elem13);
              }
              // Closes the list so the following ReadFieldEnd and ReadFieldBegin stay aligned with
              // the stream.
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Cash_items = new List<MsgCashItem>();
              // Each element is a whole struct read by MsgCashItem.Read, which consumes that
              // struct up to its own stop marker.
              TList _list14 = iprot.ReadListBegin();
              for( int _i15 = 0; _i15 < _list14.Count; ++_i15)
              {
                MsgCashItem _elem16 = new MsgCashItem();
                _elem16 = new MsgCashItem();
                _elem16.Read(iprot);
                Cash_items.Add(_elem16);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Event_cash_items = new List<MsgCashItem>();
              TList _list17 = iprot.ReadListBegin();
              for( int _i18 = 0; _i18 < _list17.Count; ++_i18)
              {
                MsgCashItem _elem19 = new MsgCashItem();
                _elem19 = new MsgCashItem();
                _elem19.Read(iprot);
                Event_cash_items.Add(_elem19);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          // A mismatched type for id 5 is skipped, leaving the value and flag unchanged.
          if (field.Type == TType.I32) {
            Cash_event_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.List) {
            {
              Banners = new List<MsgRuneshopbanner>();
              TList _list20 = iprot.ReadListBegin();
              for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
              {
                MsgRuneshopbanner _elem22 = new MsgRuneshopbanner();
                _elem22 = new MsgRuneshopbanner();
                _elem22.Read(iprot);
                Banners.Add(_elem22);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              Daily_cash_items = new List<MsgCashItem>();
              TList _list23 = iprot.ReadListBegin();
              for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
              {
                MsgCashItem _elem25 = new MsgCashItem();
                _elem25 = new MsgCashItem();
                _elem25.Read(iprot);
                Daily_cash_items.Add(_elem25);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Popups = new List<MsgPackPopup>();
              TList _list26 = iprot.ReadListBegin();
              for( int _i27 = 0; _i27 < _list26.Count; ++_i27)
              {
                MsgPackPopup _elem28 = new MsgPackPopup();
                _elem28 = new MsgPackPopup();
                _elem28.Read(iprot);
                Popups.Add(_elem28);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ascending id order from 1 to 8, each guarded by its own flag and null
  /// check.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemDeliveryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Rune_amounts != null && __isset.rune_amounts) {
      field.Name = "rune_amounts";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header takes its count from Rune_amounts.Count; for [3, 7] it declares I32 with
        // count 2 and then writes 3 and 7, so the list must not change while it is being written.
        oprot.WriteListBegin(new TList(TType.I32, Rune_amounts.Count));
        foreach (int _iter29 in Rune_amounts)
        {
          oprot.WriteI32(_iter29);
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
        // The header declares TType.Struct with the element count, and each element then writes
        // itself in full.
        oprot.WriteListBegin(new TList(TType.Struct, Cash_items.Count));
        foreach (MsgCashItem _iter30 in Cash_items)
        {
          _iter30.Write(oprot);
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
        foreach (MsgCashItem _iter31 in Event_cash_items)
        {
          _iter31.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Only the flag is checked because an int has no null state; setting the property to 0 still
    // writes 0.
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
        // Banners follow the same header-then-elements pattern as the item lists.
        oprot.WriteListBegin(new TList(TType.Struct, Banners.Count));
        foreach (MsgRuneshopbanner _iter32 in Banners)
        {
          _iter32.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Daily_cash_items != null && __isset.daily_cash_items) {
      field.Name = "daily_cash_items";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Daily_cash_items.Count));
        foreach (MsgCashItem _iter33 in Daily_cash_items)
        {
          _iter33.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Popups != null && __isset.popups) {
      field.Name = "popups";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Popups.Count));
        foreach (MsgPackPopup _iter34 in Popups)
        {
          _iter34.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Written after all optional fields so the reader's loop stops here.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists are appended through their own ToString, which prints the list type rather than its
  /// elements; null members append nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemDeliveryResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Rune_amounts: ");
    __sb.Append(Rune_amounts);
    __sb.Append(",Cash_items: ");
    __sb.Append(Cash_items);
    __sb.Append(",Event_cash_items: ");
    __sb.Append(Event_cash_items);
    __sb.Append(",Cash_event_expires_in: ");
    // Always prints the int, so an unset value appears as 0.
    __sb.Append(Cash_event_expires_in);
    __sb.Append(",Banners: ");
    __sb.Append(Banners);
    __sb.Append(",Daily_cash_items: ");
    __sb.Append(Daily_cash_items);
    __sb.Append(",Popups: ");
    __sb.Append(Popups);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Holds a string under id 1 and a list of strings under id 2.
/// </summary>
[Serializable]
public class MsgItemEquiptacticRequest : TBase
{
  private string _type_battle;
  private List<string> _type_tactics;

  public string Type_battle
  {
    get
    {
      return _type_battle;
    }
    set
    {
      __isset.type_battle = true;
      this._type_battle = value;
    }
  }

  public List<string> Type_tactics
  {
    get
    {
      return _type_tactics;
    }
    set
    {
      __isset.type_tactics = true;
      this._type_tactics = value;
    }
  }

  
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_battle;
    public bool type_tactics;
  }

  /// <summary>
  /// Keys are "1" and "2" in schema mode, otherwise "type_battle" and "type_tactics".
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string s_type_battle;
    if (use_schema) {
      s_type_battle = "1";
    } else {
      s_type_battle = "type_battle";
    }
    if (_v_a_l_u_e [s_type_battle] != null) {
        __isset.type_battle = true;
        this._type_battle = (string)_v_a_l_u_e [s_type_battle];
    }
    string s_type_tactics;
    if (use_schema) {
      s_type_tactics = "2";
    } else {
      s_type_tactics = "type_tactics";
    }
    if (_v_a_l_u_e [s_type_tactics] != null) {
        __isset.type_tactics = true;
        this._type_tactics = new List<string>();
        JsonData type_tactics_list = _v_a_l_u_e [s_type_tactics];
        for (int _i35 = 0; _i35 < type_tactics_list.Count; _i35++) {
            // Each array element goes through LitJson's explicit string conversion.
            this._type_tactics.Add((string)type_tactics_list [_i35]);
        }
    }
  }

  /// <summary>
  /// The list case reads as many strings as the list header declares.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Type_battle = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Type_tactics = new List<string>();
              TList _list36 = iprot.ReadListBegin();
              for( int _i37 = 0; _i37 < _list36.Count; ++_i37)
              {
                // Each string is read fresh on each pass, so no value carries over from the
                // previous element.
                string _elem38 = null;
                _elem38 = iprot.ReadString();
                Type_tactics.Add(_elem38);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the string and then the list, each only when flagged and non-null.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemEquiptacticRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_battle != null && __isset.type_battle) {
      field.Name = "type_battle";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_battle);
      oprot.WriteFieldEnd();
    }
    if (Type_tactics != null && __isset.type_tactics) {
      field.Name = "type_tactics";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // For a two-entry list the header declares TType.String with count 2, and both strings
        // follow in list order.
        oprot.WriteListBegin(new TList(TType.String, Type_tactics.Count));
        foreach (string _iter39 in Type_tactics)
        {
          oprot.WriteString(_iter39);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The list is printed through its own ToString, so its entries do not appear.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemEquiptacticRequest(");
    __sb.Append("Type_battle: ");
    __sb.Append(Type_battle);
    __sb.Append(",Type_tactics: ");
    __sb.Append(Type_tactics);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Carries one string under Thrift field id 1, mirroring the checkbuy request in shape.
/// </summary>
[Serializable]
public class MsgItemExpansionbuyRequest : TBase
{
  private string _slot_id;

  public string Slot_id
  {
    get
    {
      return _slot_id;
    }
    set
    {
      __isset.slot_id = true;
      this._slot_id = value;
    }
  }

  
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool slot_id;
  }

  /// <summary>
  /// Key "1" in schema mode, otherwise "slot_id"; a null lookup leaves the field and flag as they
  /// were.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string s_slot_id;
    if (use_schema) {
      s_slot_id = "1";
    } else {
      s_slot_id = "slot_id";
    }
    if (_v_a_l_u_e [s_slot_id] != null) {
        __isset.slot_id = true;
        this._slot_id = (string)_v_a_l_u_e [s_slot_id];
    }
  }

  /// <summary>
  /// Only id 1 of type String is kept; every other field is skipped.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Slot_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// When Slot_id is unset or null only the stop marker is written, giving an empty struct.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemExpansionbuyRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Slot_id != null && __isset.slot_id) {
      field.Name = "slot_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Slot_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null Slot_id appends nothing after the label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemExpansionbuyRequest(");
    __sb.Append("Slot_id: ");
    __sb.Append(Slot_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
/// <summary>
/// Holds three nested structs under ids 1, 2 and 4; no id 3 is handled here, so an incoming field 3
/// goes to the default branch and is skipped.
/// </summary>
[Serializable]
public class MsgItemExpansionbuyResponse : TBase
{
  private MsgLord _lord_simple;
  private MsgExpansionShop _expansion_shop;
  private MsgRewardGain _reward;

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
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

  public MsgRewardGain Reward
  {
    get
    {
      return _reward;
    }
    set
    {
      __isset.reward = true;
      this._reward = value;
    }
  }

  
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool expansion_shop;
    public bool reward;
  }

  /// <summary>
  /// Each nested struct is created fresh and filled by its own Read with the same use_schema value.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string s_lord_simple;
    if (use_schema) {
      s_lord_simple = "1";
    } else {
      s_lord_simple = "lord_simple";
    }
    if (_v_a_l_u_e [s_lord_simple] != null) {
        __isset.lord_simple = true;
        this._lord_simple = new MsgLord();
        this._lord_simple.Read (_v_a_l_u_e [s_lord_simple], use_schema);
    }
    string s_expansion_shop;
    if (use_schema) {
      s_expansion_shop = "2";
    } else {
      s_expansion_shop = "expansion_shop";
    }
    if (_v_a_l_u_e [s_expansion_shop] != null) {
        __isset.expansion_shop = true;
        this._expansion_shop = new MsgExpansionShop();
        this._expansion_shop.Read (_v_a_l_u_e [s_expansion_shop], use_schema);
    }
    string s_reward;
    if (use_schema) {
      // In schema mode the key is "4", matching the Thrift id rather than the field's position,
      // which is third.
      s_reward = "4";
    } else {
      s_reward = "reward";
    }
    if (_v_a_l_u_e [s_reward] != null) {
        __isset.reward = true;
        this._reward = new MsgRewardGain();
        this._reward.Read (_v_a_l_u_e [s_reward], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Expansion_shop = new MsgExpansionShop();
            Expansion_shop.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Id 4 is the reward struct, matching the "4" key on the JSON path.
        case 4:
          if (field.Type == TType.Struct) {
            Reward = new MsgRewardGain();
            Reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes ids 1, 2 and 4 in that order, each only when flagged and non-null.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemExpansionbuyResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Expansion_shop != null && __isset.expansion_shop) {
      field.Name = "expansion_shop";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Expansion_shop.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      // The id written here is 4, so readers of this message must expect the reward under 4.
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Expansion_shop and Reward print "&lt;null&gt;" when absent, while a null Lord_simple appends
  /// nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgItemExpansionbuyResponse(");
    __sb.Append("Lord_simple: ");
    __sb.Append(Lord_simple);
    __sb.Append(",Expansion_shop: ");
    __sb.Append(Expansion_shop== null ? "<null>" : Expansion_shop.ToString());
    __sb.Append(",Reward: ");
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
