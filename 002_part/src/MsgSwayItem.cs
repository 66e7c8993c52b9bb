/*
 * Holds one record of twelve optional fields and converts it to and from a LitJson tree and the
 * Thrift protocol. Two of the fields are nested records (MsgCashItem, MsgPackItem) and one is a
 * list of strings. Property setters raise the matching __isset flag; both readers assign through
 * the setters. Write emits only flagged fields, skipping null references, in ID order 1 to 12,
 * followed by a stop marker. Nested records are handed to their own Read and Write with the same
 * input, and readers fill the existing object in place without clearing fields the input lacks.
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
public class MsgSwayItem : TBase
{
  /// <summary>
  /// _cash_item and _pack_item stay null unless assigned or read; Write tests for null before
  /// delegating to them.
  /// </summary>
  private MsgCashItem _cash_item;
  private string _desc;
  /// <summary>
  /// _end_time and _rebuyable are plain ints and _is_unlimit a bool, so their defaults of 0 and
  /// false look like real values except through __isset.
  /// </summary>
  private int _end_time;
  private List<string> _image_urls;
  private string _info;
  private bool _is_unlimit;
  private string _location;
  private MsgPackItem _pack_item;
  private int _rebuyable;
  private string _serial;
  private string _serial_grp;
  private string _title;

  public MsgSwayItem() {
  }

  public MsgCashItem Cash_item
  {
    get
    {
      return _cash_item;
    }
    set
    {
      // As in every setter here, the flag is raised even for null, yet Write still leaves out a
      // null reference.
      __isset.cash_item = true;
      this._cash_item = value;
    }
  }

  public string Desc
  {
    get
    {
      return _desc;
    }
    set
    {
      __isset.desc = true;
      this._desc = value;
    }
  }

  public int End_time
  {
    get
    {
      return _end_time;
    }
    set
    {
      __isset.end_time = true;
      this._end_time = value;
    }
  }

  public List<string> Image_urls
  {
    get
    {
      return _image_urls;
    }
    set
    {
      __isset.image_urls = true;
      this._image_urls = value;
    }
  }

  public string Info
  {
    get
    {
      return _info;
    }
    set
    {
      __isset.info = true;
      this._info = value;
    }
  }

  public bool Is_unlimit
  {
    get
    {
      return _is_unlimit;
    }
    set
    {
      __isset.is_unlimit = true;
      this._is_unlimit = value;
    }
  }

  public string Location
  {
    get
    {
      return _location;
    }
    set
    {
      __isset.location = true;
      this._location = value;
    }
  }

  public MsgPackItem Pack_item
  {
    get
    {
      return _pack_item;
    }
    set
    {
      __isset.pack_item = true;
      this._pack_item = value;
    }
  }

  public int Rebuyable
  {
    get
    {
      return _rebuyable;
    }
    set
    {
      __isset.rebuyable = true;
      this._rebuyable = value;
    }
  }

  public string Serial
  {
    get
    {
      return _serial;
    }
    set
    {
      __isset.serial = true;
      this._serial = value;
    }
  }

  public string Serial_grp
  {
    get
    {
      return _serial_grp;
    }
    set
    {
      __isset.serial_grp = true;
      this._serial_grp = value;
    }
  }

  public string Title
  {
    get
    {
      return _title;
    }
    set
    {
      __isset.title = true;
      this._title = value;
    }
  }

  /// <summary>
  /// One flag per field, all false on a new object. Being a public field, callers can also set or
  /// clear flags directly, which changes what Write emits.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool cash_item;
    public bool desc;
    public bool end_time;
    public bool image_urls;
    public bool info;
    public bool is_unlimit;
    public bool location;
    public bool pack_item;
    public bool rebuyable;
    public bool serial;
    public bool serial_grp;
    public bool title;
  }

  /// <summary>
  /// Schema keys run "1" to "12", including the two-digit "10", "11" and "12"; otherwise the
  /// lowercase field names are used. A null entry leaves the field and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_cash_item = null;
    if (use_schema) {
      key_cash_item = "1";
    }else {
      key_cash_item = "cash_item";
    }
    if (_value[key_cash_item] != null) {
      this.__isset.cash_item = true;
      // A new MsgCashItem replaces any previous one and reads the sub-object with the same
      // use_schema, so nested keys must follow this level's naming mode.
      Cash_item = new MsgCashItem();
      Cash_item.Read(_value[key_cash_item], use_schema);
    }
    string key_desc = null;
    if (use_schema) {
      key_desc = "2";
    }else {
      key_desc = "desc";
    }
    if (_value[key_desc] != null) {
      this.__isset.desc = true;
      Desc = (string)_value[key_desc];
    }
    string key_end_time = null;
    if (use_schema) {
      key_end_time = "3";
    }else {
      key_end_time = "end_time";
    }
    if (_value[key_end_time] != null) {
      this.__isset.end_time = true;
      // Explicit LitJson conversion; the stored value has to be a JSON integer for the cast to
      // succeed.
      End_time = (int)_value[key_end_time];
    }
    string key_image_urls = null;
    if (use_schema) {
      key_image_urls = "4";
    }else {
      key_image_urls = "image_urls";
    }
    if (_value[key_image_urls] != null) {
      this.__isset.image_urls = true;
      // Each array element is cast to string in order. For example ["a","b"] yields a two-item
      // list, and any previously held list is replaced, not extended.
      Image_urls = new List<string>();
      JsonData _list1 = _value[key_image_urls];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Image_urls.Add(_elem3);
      }
    }
    string key_info = null;
    if (use_schema) {
      key_info = "5";
    }else {
      key_info = "info";
    }
    if (_value[key_info] != null) {
      this.__isset.info = true;
      Info = (string)_value[key_info];
    }
    string key_is_unlimit = null;
    if (use_schema) {
      key_is_unlimit = "6";
    }else {
      key_is_unlimit = "is_unlimit";
    }
    if (_value[key_is_unlimit] != null) {
      this.__isset.is_unlimit = true;
      // The JSON value has to hold a boolean for this cast.
      Is_unlimit = (bool)_value[key_is_unlimit];
    }
    string key_location = null;
    if (use_schema) {
      key_location = "7";
    }else {
      key_location = "location";
    }
    if (_value[key_location] != null) {
      this.__isset.location = true;
      Location = (string)_value[key_location];
    }
    string key_pack_item = null;
    if (use_schema) {
      key_pack_item = "8";
    }else {
      key_pack_item = "pack_item";
    }
    if (_value[key_pack_item] != null) {
      this.__isset.pack_item = true;
      // Same delegation as cash_item, with a new MsgPackItem reading the nested value.
      Pack_item = new MsgPackItem();
      Pack_item.Read(_value[key_pack_item], use_schema);
    }
    string key_rebuyable = null;
    if (use_schema) {
      key_rebuyable = "9";
    }else {
      key_rebuyable = "rebuyable";
    }
    if (_value[key_rebuyable] != null) {
      this.__isset.rebuyable = true;
      Rebuyable = (int)_value[key_rebuyable];
    }
    string key_serial = null;
    if (use_schema) {
      key_serial = "10";
    }else {
      key_serial = "serial";
    }
    if (_value[key_serial] != null) {
      this.__isset.serial = true;
      Serial = (string)_value[key_serial];
    }
    string key_serial_grp = null;
    if (use_schema) {
      key_serial_grp = "11";
    }else {
      key_serial_grp = "serial_grp";
    }
    if (_value[key_serial_grp] != null) {
      this.__isset.serial_grp = true;
      Serial_grp = (string)_value[key_serial_grp];
    }
    string key_title = null;
    if (use_schema) {
      key_title = "12";
    }else {
      key_title = "title";
    }
    if (_value[key_title] != null) {
      this.__isset.title = true;
      Title = (string)_value[key_title];
    }
  }

  /// <summary>
  /// Loops over stream fields until Stop. An unknown ID, or a known ID with an unexpected wire
  /// type, is skipped so that later fields still line up.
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
          if (field.Type == TType.Struct) {
            // MsgCashItem.Read continues from the current stream position, so it has to consume
            // exactly the nested struct before ReadFieldEnd runs here.
            Cash_item = new MsgCashItem();
            Cash_item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            End_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              Image_urls = new List<string>();
              // Takes the count from the list header, reads that many strings, then closes the
              // list.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Image_urls.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Info = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Is_unlimit = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.String) {
            Location = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.Struct) {
            Pack_item = new MsgPackItem();
            Pack_item.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            Rebuyable = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.String) {
            Serial = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.String) {
            Serial_grp = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Called after every field, skipped ones included, keeping each begin paired with an end.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Fields are written in ID order 1 to 12 through one reused TField, with its Name, Type and ID
  /// overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSwayItem");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Cash_item != null && __isset.cash_item) {
      field.Name = "cash_item";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Cash_item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Desc != null && __isset.desc) {
      field.Name = "desc";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Desc);
      oprot.WriteFieldEnd();
    }
    // The ints and the bool have no null check, so the flag alone decides; an explicitly set 0 or
    // false is still written.
    if (__isset.end_time) {
      field.Name = "end_time";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(End_time);
      oprot.WriteFieldEnd();
    }
    if (Image_urls != null && __isset.image_urls) {
      field.Name = "image_urls";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header declares String elements and the current count; for example two URLs give a
        // header of count 2 followed by two strings.
        oprot.WriteListBegin(new TList(TType.String, Image_urls.Count));
        foreach (string _iter7 in Image_urls)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Info != null && __isset.info) {
      field.Name = "info";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Info);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_unlimit) {
      field.Name = "is_unlimit";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_unlimit);
      oprot.WriteFieldEnd();
    }
    if (Location != null && __isset.location) {
      field.Name = "location";
      field.Type = TType.String;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Location);
      oprot.WriteFieldEnd();
    }
    if (Pack_item != null && __isset.pack_item) {
      field.Name = "pack_item";
      field.Type = TType.Struct;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      Pack_item.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.rebuyable) {
      field.Name = "rebuyable";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Rebuyable);
      oprot.WriteFieldEnd();
    }
    if (Serial != null && __isset.serial) {
      field.Name = "serial";
      field.Type = TType.String;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Serial);
      oprot.WriteFieldEnd();
    }
    if (Serial_grp != null && __isset.serial_grp) {
      field.Name = "serial_grp";
      field.Type = TType.String;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Serial_grp);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    // The reader's loop ends only on this stop field, so it must come after the last field.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested items appear through their own ToString, a null reference appends nothing, the list
  /// shows the list object's ToString, and the bool shows True or False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSwayItem(");
    __sb.Append("Cash_item: ");
    __sb.Append(Cash_item);
    __sb.Append(",Desc: ");
    __sb.Append(Desc);
    __sb.Append(",End_time: ");
    __sb.Append(End_time);
    __sb.Append(",Image_urls: ");
    __sb.Append(Image_urls);
    __sb.Append(",Info: ");
    __sb.Append(Info);
    __sb.Append(",Is_unlimit: ");
    __sb.Append(Is_unlimit);
    __sb.Append(",Location: ");
    __sb.Append(Location);
    __sb.Append(",Pack_item: ");
    __sb.Append(Pack_item);
    __sb.Append(",Rebuyable: ");
    __sb.Append(Rebuyable);
    __sb.Append(",Serial: ");
    __sb.Append(Serial);
    __sb.Append(",Serial_grp: ");
    __sb.Append(Serial_grp);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(")");
    return __sb.ToString();
  }

}
