/*
 * Describes a purchasable item with eleven optional fields: nine ints, a string and two lists of
 * nested structs. It converts the item to and from LitJson data and a Thrift protocol stream.
 * Every property setter raises the matching flag in __isset, and reading from either source goes
 * through those setters, so a field that was read counts as present. Write emits only flagged
 * fields, and for the string and the lists it also requires a non-null value. Both Read methods
 * leave fields that are absent from the input untouched.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgCashItem : TBase
{
  private int _bonus_pct;
  private int _buy_count;
  private int _daily_expires_left;
  private int _daily_period;
  private List<MsgReward> _daily_rewards;
  private int _event_expires_in;
  private int _limit_count;
  private List<MsgMarketInfo> _market_infos;
  private int _price_usc;
  private int _rune_count;
  private string _type;

  public MsgCashItem() {
  }

  /// <summary>
  /// Like every setter here, this sets the __isset flag, so even assigning 0 makes the field
  /// present and Write will emit it.
  /// </summary>
  public int Bonus_pct
  {
    get
    {
      return _bonus_pct;
    }
    set
    {
      __isset.bonus_pct = true;
      this._bonus_pct = value;
    }
  }

  public int Buy_count
  {
    get
    {
      return _buy_count;
    }
    set
    {
      __isset.buy_count = true;
      this._buy_count = value;
    }
  }

  public int Daily_expires_left
  {
    get
    {
      return _daily_expires_left;
    }
    set
    {
      __isset.daily_expires_left = true;
      this._daily_expires_left = value;
    }
  }

  public int Daily_period
  {
    get
    {
      return _daily_period;
    }
    set
    {
      __isset.daily_period = true;
      this._daily_period = value;
    }
  }

  /// <summary>
  /// Assigning null still marks the field as set, but Write skips a list field whenever its value
  /// is null.
  /// </summary>
  public List<MsgReward> Daily_rewards
  {
    get
    {
      return _daily_rewards;
    }
    set
    {
      __isset.daily_rewards = true;
      this._daily_rewards = value;
    }
  }

  public int Event_expires_in
  {
    get
    {
      return _event_expires_in;
    }
    set
    {
      __isset.event_expires_in = true;
      this._event_expires_in = value;
    }
  }

  public int Limit_count
  {
    get
    {
      return _limit_count;
    }
    set
    {
      __isset.limit_count = true;
      this._limit_count = value;
    }
  }

  public List<MsgMarketInfo> Market_infos
  {
    get
    {
      return _market_infos;
    }
    set
    {
      __isset.market_infos = true;
      this._market_infos = value;
    }
  }

  public int Price_usc
  {
    get
    {
      return _price_usc;
    }
    set
    {
      __isset.price_usc = true;
      this._price_usc = value;
    }
  }

  public int Rune_count
  {
    get
    {
      return _rune_count;
    }
    set
    {
      __isset.rune_count = true;
      this._rune_count = value;
    }
  }

  public string Type
  {
    get
    {
      return _type;
    }
    set
    {
      __isset.type = true;
      this._type = value;
    }
  }

  /// <summary>
  /// Holds one flag per field, and all flags are false on a new instance. Write tests these flags
  /// rather than the values, which is how an unset int differs from one set to 0.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool bonus_pct;
    public bool buy_count;
    public bool daily_expires_left;
    public bool daily_period;
    public bool daily_rewards;
    public bool event_expires_in;
    public bool limit_count;
    public bool market_infos;
    public bool price_usc;
    public bool rune_count;
    public bool type;
  }

  /// <summary>
  /// In schema mode each field is looked up by its Thrift id written as a string ("1" through
  /// "11"); otherwise it is looked up by its field name. For example, with use_schema true, {"9":
  /// 499} sets Price_usc to 499, while the same value under "price_usc" is read only when
  /// use_schema is false.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_bonus_pct = null;
    if (use_schema) {
      key_bonus_pct = "1";
    }else {
      key_bonus_pct = "bonus_pct";
    }
    // A field is taken only when the lookup gives a non-null value. When a field is missing, this
    // instance keeps its previous value, so reading into a reused instance does not clear old
    // data.
    if (_value[key_bonus_pct] != null) {
      this.__isset.bonus_pct = true;
      Bonus_pct = (int)_value[key_bonus_pct];
    }
    string key_buy_count = null;
    if (use_schema) {
      key_buy_count = "2";
    }else {
      key_buy_count = "buy_count";
    }
    if (_value[key_buy_count] != null) {
      this.__isset.buy_count = true;
      Buy_count = (int)_value[key_buy_count];
    }
    string key_daily_expires_left = null;
    if (use_schema) {
      key_daily_expires_left = "3";
    }else {
      key_daily_expires_left = "daily_expires_left";
    }
    if (_value[key_daily_expires_left] != null) {
      this.__isset.daily_expires_left = true;
      Daily_expires_left = (int)_value[key_daily_expires_left];
    }
    string key_daily_period = null;
    if (use_schema) {
      key_daily_period = "4";
    }else {
      key_daily_period = "daily_period";
    }
    if (_value[key_daily_period] != null) {
      this.__isset.daily_period = true;
      Daily_period = (int)_value[key_daily_period];
    }
    string key_daily_rewards = null;
    if (use_schema) {
      key_daily_rewards = "5";
    }else {
      key_daily_rewards = "daily_rewards";
    }
    if (_value[key_daily_rewards] != null) {
      this.__isset.daily_rewards = true;
      // The list is replaced, not appended to. Each element is a new MsgReward read in the same
      // key mode, in array order.
      Daily_rewards = new List<MsgReward>();
      JsonData _list1 = _value[key_daily_rewards];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgReward _elem3;
        _elem3 = new MsgReward();
        _elem3.Read(_list1[_i2], use_schema);
        Daily_rewards.Add(_elem3);
      }
    }
    string key_event_expires_in = null;
    if (use_schema) {
      key_event_expires_in = "6";
    }else {
      key_event_expires_in = "event_expires_in";
    }
    if (_value[key_event_expires_in] != null) {
      this.__isset.event_expires_in = true;
      Event_expires_in = (int)_value[key_event_expires_in];
    }
    string key_limit_count = null;
    if (use_schema) {
      key_limit_count = "7";
    }else {
      key_limit_count = "limit_count";
    }
    if (_value[key_limit_count] != null) {
      this.__isset.limit_count = true;
      Limit_count = (int)_value[key_limit_count];
    }
    string key_market_infos = null;
    if (use_schema) {
      key_market_infos = "8";
    }else {
      key_market_infos = "market_infos";
    }
    if (_value[key_market_infos] != null) {
      this.__isset.market_infos = true;
      Market_infos = new List<MsgMarketInfo>();
      JsonData _list4 = _value[key_market_infos];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgMarketInfo _elem6;
        _elem6 = new MsgMarketInfo();
        _elem6.Read(_list4[_i5], use_schema);
        Market_infos.Add(_elem6);
      }
    }
    string key_price_usc = null;
    if (use_schema) {
      key_price_usc = "9";
    }else {
      key_price_usc = "price_usc";
    }
    if (_value[key_price_usc] != null) {
      this.__isset.price_usc = true;
      Price_usc = (int)_value[key_price_usc];
    }
    string key_rune_count = null;
    if (use_schema) {
      // The schema keys continue past one digit: rune_count is "10" and type is "11", matching
      // their Thrift field ids.
      key_rune_count = "10";
    }else {
      key_rune_count = "rune_count";
    }
    if (_value[key_rune_count] != null) {
      this.__isset.rune_count = true;
      Rune_count = (int)_value[key_rune_count];
    }
    string key_type = null;
    if (use_schema) {
      key_type = "11";
    }else {
      key_type = "type";
    }
    if (_value[key_type] != null) {
      this.__isset.type = true;
      Type = (string)_value[key_type];
    }
  }

  /// <summary>
  /// The loop ends only at the Stop field that Write always emits last. Each field is read only if
  /// both its id and its wire type match; otherwise its value is skipped.
  /// </summary>
  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Bonus_pct = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Buy_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Daily_expires_left = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Daily_period = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              // A new list is allocated each time the field appears, so if field 5 occurs twice,
              // the later list wins. The count from ReadListBegin decides how many MsgReward
              // structs are read.
              Daily_rewards = new List<MsgReward>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgReward _elem9;
                _elem9 = new MsgReward();
                _elem9.Read(iprot);
                Daily_rewards.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Event_expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Limit_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.List) {
            {
              Market_infos = new List<MsgMarketInfo>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgMarketInfo _elem12;
                _elem12 = new MsgMarketInfo();
                _elem12.Read(iprot);
                Market_infos.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Price_usc = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Rune_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Type = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown ids are skipped by their declared wire type, so data that carries extra fields
        // still reads.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ascending id order, 1 through 11, each with its name, type and id. After
  /// them come the Stop marker and the struct end.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgCashItem");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Int fields depend only on the flag. Bonus_pct set to 0 is written as 0, while a Bonus_pct
    // that was never set is left out, and the reader then keeps its own value.
    if (__isset.bonus_pct) {
      field.Name = "bonus_pct";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Bonus_pct);
      oprot.WriteFieldEnd();
    }
    if (__isset.buy_count) {
      field.Name = "buy_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Buy_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_expires_left) {
      field.Name = "daily_expires_left";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_expires_left);
      oprot.WriteFieldEnd();
    }
    if (__isset.daily_period) {
      field.Name = "daily_period";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Daily_period);
      oprot.WriteFieldEnd();
    }
    if (Daily_rewards != null && __isset.daily_rewards) {
      field.Name = "daily_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        // The list header records the element type Struct and the current Count, and exactly that
        // many elements follow, each written by the element itself.
        oprot.WriteListBegin(new TList(TType.Struct, Daily_rewards.Count));
        foreach (MsgReward _iter13 in Daily_rewards)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.event_expires_in) {
      field.Name = "event_expires_in";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Event_expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.limit_count) {
      field.Name = "limit_count";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Limit_count);
      oprot.WriteFieldEnd();
    }
    if (Market_infos != null && __isset.market_infos) {
      field.Name = "market_infos";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Market_infos.Count));
        foreach (MsgMarketInfo _iter14 in Market_infos)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.price_usc) {
      field.Name = "price_usc";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Price_usc);
      oprot.WriteFieldEnd();
    }
    if (__isset.rune_count) {
      field.Name = "rune_count";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rune_count);
      oprot.WriteFieldEnd();
    }
    if (Type != null && __isset.type) {
      field.Name = "type";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type);
      oprot.WriteFieldEnd();
    }
    // Read's loop relies on this Stop marker to know that the struct's fields are finished.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Every field is printed whether or not it is flagged, so unset ints show 0. A null string
  /// appends nothing, and each list prints through List's own ToString, which gives the type name
  /// rather than the elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgCashItem(");
    __sb.Append("Bonus_pct: ");
    __sb.Append(Bonus_pct);
    __sb.Append(",Buy_count: ");
    __sb.Append(Buy_count);
    __sb.Append(",Daily_expires_left: ");
    __sb.Append(Daily_expires_left);
    __sb.Append(",Daily_period: ");
    __sb.Append(Daily_period);
    __sb.Append(",Daily_rewards: ");
    __sb.Append(Daily_rewards);
    __sb.Append(",Event_expires_in: ");
    __sb.Append(Event_expires_in);
    __sb.Append(",Limit_count: ");
    __sb.Append(Limit_count);
    __sb.Append(",Market_infos: ");
    __sb.Append(Market_infos);
    __sb.Append(",Price_usc: ");
    __sb.Append(Price_usc);
    __sb.Append(",Rune_count: ");
    __sb.Append(Rune_count);
    __sb.Append(",Type: ");
    __sb.Append(Type);
    __sb.Append(")");
    return __sb.ToString();
  }

}
