/*
 * Holds nine optional fields: three lists of records (MsgField, MsgReward, MsgEventReward), a list
 * of strings, a nested MsgLord and four 32-bit integers. It converts them to and from a LitJson
 * tree or a Thrift protocol stream. Both readers build a new list for each list field present,
 * then fill it element by element, sending record elements to their own Read. Write sends the
 * fields in ID order 1 to 9. Reference fields need both a raised __isset flag and a non-null
 * value, while the integers need only the flag. That flag is what tells an assigned zero apart
 * from a missing value.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgLandAreaResponse : TBase
{

  private List<MsgField> _fields;
  private MsgLord _lord;
  private List<string> _type_locations;
  private List<MsgReward> _clear_rewards;
  private List<MsgEventReward> _star_rewards;
  private int _total_clear_stars;
  private int _last_star_reward;
  private int _super_boss_chance_remains;
  private int _super_boss_clear_limit;

  /// <summary>
  /// Needed for the integer fields: a new object holds 0 in each of them, and only these flags show
  /// whether that 0 was assigned or read, or was never provided.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool fields;
    public bool lord;
    public bool type_locations;
    public bool clear_rewards;
    public bool star_rewards;
    public bool total_clear_stars;
    public bool last_star_reward;
    public bool super_boss_chance_remains;
    public bool super_boss_clear_limit;
  }

  public MsgLandAreaResponse() {
  }

  public List<MsgField> Fields {
    get {
      return _fields;
    }
    set {
      __isset.fields = true;
      this._fields = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public List<string> Type_locations {
    get {
      return _type_locations;
    }
    set {
      __isset.type_locations = true;
      this._type_locations = value;
    }
  }

  public List<MsgReward> Clear_rewards {
    get {
      return _clear_rewards;
    }
    set {
      __isset.clear_rewards = true;
      this._clear_rewards = value;
    }
  }

  public List<MsgEventReward> Star_rewards {
    get {
      return _star_rewards;
    }
    set {
      __isset.star_rewards = true;
      this._star_rewards = value;
    }
  }

  public int Total_clear_stars {
    get {
      return _total_clear_stars;
    }
    set {
      __isset.total_clear_stars = true;
      this._total_clear_stars = value;
    }
  }

  public int Last_star_reward {
    get {
      return _last_star_reward;
    }
    set {
      __isset.last_star_reward = true;
      this._last_star_reward = value;
    }
  }

  public int Super_boss_chance_remains {
    get {
      return _super_boss_chance_remains;
    }
    set {
      __isset.super_boss_chance_remains = true;
      this._super_boss_chance_remains = value;
    }
  }

  public int Super_boss_clear_limit {
    get {
      return _super_boss_clear_limit;
    }
    set {
      __isset.super_boss_clear_limit = true;
      this._super_boss_clear_limit = value;
    }
  }

  /// <summary>
  /// Keys are "1" to "9" when use_schema is true, or the field names otherwise. List nodes are
  /// walked by index up to their Count. Record elements get the same use_schema, so nested keys
  /// follow one convention.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
      string fields_key = null;
      if (use_schema) {
        fields_key = "1";
      } else {
        fields_key = "fields";
      }
  
      if ((Object) _value[fields_key] != null) {
        this.__isset.fields = true;
        // A fresh list replaces any earlier one. An empty JSON array leaves an empty list with the
        // flag raised, and Write then sends it as a list of zero elements.
        this._fields = new List<MsgField>();
        JsonData _list1 = _value[fields_key];
        for(int _i2 = 0; _i2 < _list1.Count; ++_i2)
        {
          MsgField _elem3 = new MsgField();
          _elem3.Read(_list1[_i2], use_schema);
          this._fields.Add(_elem3);
        }
      }
      string lord_key = null;
      if (use_schema) {
        lord_key = "2";
      } else {
        lord_key = "lord";
      }
  
      if ((Object) _value[lord_key] != null) {
        this.__isset.lord = true;
        this._lord = new MsgLord();
        this._lord.Read(_value[lord_key], use_schema);
      }
      string type_locations_key = null;
      if (use_schema) {
        type_locations_key = "3";
      } else {
        type_locations_key = "type_locations";
      }
  
      if ((Object) _value[type_locations_key] != null) {
        this.__isset.type_locations = true;
        this._type_locations = new List<string>();
        JsonData _list4 = _value[type_locations_key];
        for(int _i5 = 0; _i5 < _list4.Count; ++_i5)
        {
          string _elem6 = null;
          // Each element of this array is cast straight to string, so the array must hold string
          // values.
          _elem6 = (string) _list4[_i5];
          this._type_locations.Add(_elem6);
        }
      }
      string clear_rewards_key = null;
      if (use_schema) {
        clear_rewards_key = "4";
      } else {
        clear_rewards_key = "clear_rewards";
      }
  
      if ((Object) _value[clear_rewards_key] != null) {
        this.__isset.clear_rewards = true;
        this._clear_rewards = new List<MsgReward>();
        JsonData _list7 = _value[clear_rewards_key];
        for(int _i8 = 0; _i8 < _list7.Count; ++_i8)
        {
          MsgReward _elem9 = new MsgReward();
          _elem9.Read(_list7[_i8], use_schema);
          this._clear_rewards.Add(_elem9);
        }
      }
      string star_rewards_key = null;
      if (use_schema) {
        star_rewards_key = "5";
      } else {
        star_rewards_key = "star_rewards";
      }
  
      if ((Object) _value[star_rewards_key] != null) {
        this.__isset.star_rewards = true;
        this._star_rewards = new List<MsgEventReward>();
        JsonData _list10 = _value[star_rewards_key];
        for(int _i11 = 0; _i11 < _list10.Count; ++_i11)
        {
          MsgEventReward _elem12 = new MsgEventReward();
          _elem12.Read(_list10[_i11], use_schema);
          this._star_rewards.Add(_elem12);
        }
      }
      string total_clear_stars_key = null;
      if (use_schema) {
        total_clear_stars_key = "6";
      } else {
        total_clear_stars_key = "total_clear_stars";
      }
  
      // A present integer node is cast to int. When the lookup yields null, the field keeps its
      // earlier value (0 on a new object) and its flag stays down.
      if ((Object) _value[total_clear_stars_key] != null) {
        this.__isset.total_clear_stars = true;
        this._total_clear_stars = (int) _value[total_clear_stars_key];
      }
      string last_star_reward_key = null;
      if (use_schema) {
        last_star_reward_key = "7";
      } else {
        last_star_reward_key = "last_star_reward";
      }
  
      if ((Object) _value[last_star_reward_key] != null) {
        this.__isset.last_star_reward = true;
        this._last_star_reward = (int) _value[last_star_reward_key];
      }
      string super_boss_chance_remains_key = null;
      if (use_schema) {
        super_boss_chance_remains_key = "8";
      } else {
        super_boss_chance_remains_key = "super_boss_chance_remains";
      }
  
      if ((Object) _value[super_boss_chance_remains_key] != null) {
        this.__isset.super_boss_chance_remains = true;
        this._super_boss_chance_remains = (int) _value[super_boss_chance_remains_key];
      }
      string super_boss_clear_limit_key = null;
      if (use_schema) {
        super_boss_clear_limit_key = "9";
      } else {
        super_boss_clear_limit_key = "super_boss_clear_limit";
      }
  
      if ((Object) _value[super_boss_clear_limit_key] != null) {
        this.__isset.super_boss_clear_limit = true;
        this._super_boss_clear_limit = (int) _value[super_boss_clear_limit_key];
      }
  }

  /// <summary>
  /// Reads fields until the Stop marker. List fields (IDs 1, 3, 4, 5) must arrive as TType.List,
  /// Lord (ID 2) as Struct, and the counters (IDs 6 to 9) as I32. A field with the wrong wire type
  /// is skipped and keeps its earlier value.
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
          if (field.Type == TType.List) {
            {
              // Assigning through the property raises the flag before any element is read, so even
              // a list with a count of zero counts as present.
              Fields = new List<MsgField>();
              // The element count in the list header drives the loop. ReadListEnd must follow the
              // last element so the stream lines up for the next field header.
              TList _list13 = iprot.ReadListBegin();
              for( int _i14 = 0; _i14 < _list13.Count; ++_i14)
              {
                MsgField _elem15 = new MsgField();
                _elem15 = new MsgField();
                _elem15.Read(iprot);
                Fields.Add(_elem15);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            this.Lord = new MsgLord();
            this.Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Type_locations = new List<string>();
              TList _list16 = iprot.ReadListBegin();
              for( int _i17 = 0; _i17 < _list16.Count; ++_i17)
              {
                string _elem18 = null;
                // String elements are read straight from the stream, with no nested struct.
                _elem18 = iprot.ReadString();
                Type_locations.Add(_elem18);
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
              Clear_rewards = new List<MsgReward>();
              TList _list19 = iprot.ReadListBegin();
              for( int _i20 = 0; _i20 < _list19.Count; ++_i20)
              {
                MsgReward _elem21 = new MsgReward();
                _elem21 = new MsgReward();
                _elem21.Read(iprot);
                Clear_rewards.Add(_elem21);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              Star_rewards = new List<MsgEventReward>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                MsgEventReward _elem24 = new MsgEventReward();
                _elem24 = new MsgEventReward();
                _elem24.Read(iprot);
                Star_rewards.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          // For example, an I32 value of 7 under ID 6 sets Total_clear_stars to 7 and raises its
          // flag. The same ID with any other wire type is skipped.
          if (field.Type == TType.I32) {
            this.Total_clear_stars = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            this.Last_star_reward = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            this.Super_boss_chance_remains = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.I32) {
            this.Super_boss_clear_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped by their wire type, so the read continues past fields this class
        // does not hold.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLandAreaResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Fields != null && __isset.fields) {
      field.Name = "fields";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and takes its count from Fields.Count at this
        // moment. The foreach below writes exactly that many elements.
        oprot.WriteListBegin(new TList(TType.Struct, Fields.Count));
        foreach (MsgField _iter25 in Fields)
        {
          _iter25.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_locations != null && __isset.type_locations) {
      field.Name = "type_locations";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // String elements are written one by one with WriteString, matching the String element
        // type declared in the header.
        oprot.WriteListBegin(new TList(TType.String, Type_locations.Count));
        foreach (string _iter26 in Type_locations)
        {
          oprot.WriteString(_iter26);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Clear_rewards != null && __isset.clear_rewards) {
      field.Name = "clear_rewards";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Clear_rewards.Count));
        foreach (MsgReward _iter27 in Clear_rewards)
        {
          _iter27.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Star_rewards != null && __isset.star_rewards) {
      field.Name = "star_rewards";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Star_rewards.Count));
        foreach (MsgEventReward _iter28 in Star_rewards)
        {
          _iter28.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Integers cannot be null, so the flag alone decides. Total_clear_stars set to 0 sends field 6
    // with the value 0; if it was never set or read, field 6 is left out.
    if (__isset.total_clear_stars) {
      field.Name = "total_clear_stars";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Total_clear_stars);
      oprot.WriteFieldEnd();
    }
    if (__isset.last_star_reward) {
      field.Name = "last_star_reward";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Last_star_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.super_boss_chance_remains) {
      field.Name = "super_boss_chance_remains";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Super_boss_chance_remains);
      oprot.WriteFieldEnd();
    }
    if (__isset.super_boss_clear_limit) {
      field.Name = "super_boss_clear_limit";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Super_boss_clear_limit);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// The lists are appended as objects, so their text is the list object's own ToString and not the
  /// elements. Integers that were never set print as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandAreaResponse(");
    __sb.Append("Fields: ");
    __sb.Append(Fields);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Type_locations: ");
    __sb.Append(Type_locations);
    __sb.Append(",Clear_rewards: ");
    __sb.Append(Clear_rewards);
    __sb.Append(",Star_rewards: ");
    __sb.Append(Star_rewards);
    __sb.Append(",Total_clear_stars: ");
    __sb.Append(Total_clear_stars);
    __sb.Append(",Last_star_reward: ");
    __sb.Append(Last_star_reward);
    __sb.Append(",Super_boss_chance_remains: ");
    __sb.Append(Super_boss_chance_remains);
    __sb.Append(",Super_boss_clear_limit: ");
    __sb.Append(Super_boss_clear_limit);
    __sb.Append(")");
    return __sb.ToString();
  }

}
