/*
 * Holds a mission record of five strings and six 32-bit integers, numbered 1 to 11, and converts
 * it between objects, LitJson data and a Thrift protocol stream. Each property setter raises its
 * flag in __isset, and Read(JsonData) and Read(TProtocol) raise the flags for the fields they
 * find. Write emits only flagged fields, in ID order. Strings must also be non-null to be written,
 * while integers go out on the flag alone.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSaloonMission : TBase, ICloneable
{
  /// <summary>
  /// Field IDs follow declaration order, from _id at 1 through _instant_need_rune at 11. The JSON
  /// schema keys and the Thrift IDs in Read and Write use the same numbering.
  /// </summary>
  private string _id;
  private string _title;
  private string _type_stat;
  private int _need_stat_val;
  private int _need_time;
  private int _reward_gold;
  private int _reward_food;
  private string _drop_item_id;
  private string _drop_item_desc;
  private int _mileage;
  private int _instant_need_rune;

  /// <summary>
  /// Every property here follows the same pattern. The getter returns the slot unchanged, and the
  /// setter raises the matching flag even for null or 0, which is what makes Write consider the
  /// field.
  /// </summary>
  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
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

  public string Type_stat
  {
    get
    {
      return _type_stat;
    }
    set
    {
      __isset.type_stat = true;
      this._type_stat = value;
    }
  }

  public int Need_stat_val
  {
    get
    {
      return _need_stat_val;
    }
    set
    {
      __isset.need_stat_val = true;
      this._need_stat_val = value;
    }
  }

  public int Need_time
  {
    get
    {
      return _need_time;
    }
    set
    {
      __isset.need_time = true;
      this._need_time = value;
    }
  }

  public int Reward_gold
  {
    get
    {
      return _reward_gold;
    }
    set
    {
      __isset.reward_gold = true;
      this._reward_gold = value;
    }
  }

  public int Reward_food
  {
    get
    {
      return _reward_food;
    }
    set
    {
      __isset.reward_food = true;
      this._reward_food = value;
    }
  }

  public string Drop_item_id
  {
    get
    {
      return _drop_item_id;
    }
    set
    {
      __isset.drop_item_id = true;
      this._drop_item_id = value;
    }
  }

  public string Drop_item_desc
  {
    get
    {
      return _drop_item_desc;
    }
    set
    {
      __isset.drop_item_desc = true;
      this._drop_item_desc = value;
    }
  }

  public int Mileage
  {
    get
    {
      return _mileage;
    }
    set
    {
      __isset.mileage = true;
      this._mileage = value;
    }
  }

  public int Instant_need_rune
  {
    get
    {
      return _instant_need_rune;
    }
    set
    {
      __isset.instant_need_rune = true;
      this._instant_need_rune = value;
    }
  }


  /// <summary>
  /// There is one flag per field. The flags start false, are set by the setters and by both Read
  /// methods, and are never reset in this class, so reading into a used instance merges with
  /// earlier data.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool id;
    public bool title;
    public bool type_stat;
    public bool need_stat_val;
    public bool need_time;
    public bool reward_gold;
    public bool reward_food;
    public bool drop_item_id;
    public bool drop_item_desc;
    public bool mileage;
    public bool instant_need_rune;
  }

  /// <summary>
  /// Looks up each of the eleven fields in turn, by its ID as text ("1" to "11") when use_schema is
  /// true, or by its name otherwise. For example, {"title": "A", "need_time": 60} read without the
  /// schema sets Title and Need_time with their flags and leaves the other nine as they were.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e_;

    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"1";
    }
    else
    {
      _v_n_a_m_e_ = @"id";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      // Values go straight into the private slot, bypassing the property setter, so the flag is
      // raised here by hand.
      __isset.id = true;
      // The string cast relies on LitJson's conversion of the stored value; the integer fields
      // below use its int conversion the same way.
      _id = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"2";
    }
    else
    {
      _v_n_a_m_e_ = @"title";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.title = true;
      _title = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"3";
    }
    else
    {
      _v_n_a_m_e_ = @"type_stat";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.type_stat = true;
      _type_stat = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"4";
    }
    else
    {
      _v_n_a_m_e_ = @"need_stat_val";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.need_stat_val = true;
      // An integer read from JSON is taken as it is, with no range check, so negative or zero
      // requirements pass through.
      _need_stat_val = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"5";
    }
    else
    {
      _v_n_a_m_e_ = @"need_time";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.need_time = true;
      _need_time = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"6";
    }
    else
    {
      _v_n_a_m_e_ = @"reward_gold";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.reward_gold = true;
      _reward_gold = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"7";
    }
    else
    {
      _v_n_a_m_e_ = @"reward_food";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.reward_food = true;
      _reward_food = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"8";
    }
    else
    {
      _v_n_a_m_e_ = @"drop_item_id";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.drop_item_id = true;
      _drop_item_id = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"9";
    }
    else
    {
      _v_n_a_m_e_ = @"drop_item_desc";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.drop_item_desc = true;
      _drop_item_desc = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"10";
    }
    else
    {
      _v_n_a_m_e_ = @"mileage";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.mileage = true;
      _mileage = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"11";
    }
    else
    {
      _v_n_a_m_e_ = @"instant_need_rune";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.instant_need_rune = true;
      _instant_need_rune = (int)_v_a_l_u_e[_v_n_a_m_e_];
    }
  }

  /// <summary>
  /// Loops over the incoming fields until the Stop marker, dispatching on field ID.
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
        // Each case checks that the wire type matches the declared type before reading: String for
        // IDs 1-3 and 8-9, and I32 for 4-7 and 10-11. A mismatched field is skipped, so the stream
        // stays aligned instead of being misread.
        case 1:
          if (field.Type == TType.String) {
            // Assigning through the property rather than the slot is what raises the flag here,
            // unlike in the JSON reader.
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Title = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Type_stat = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Need_stat_val = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Need_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Reward_gold = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Reward_food = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.String) {
            Drop_item_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          if (field.Type == TType.String) {
            Drop_item_desc = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Mileage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Instant_need_rune = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs outside 1 to 11 are skipped, so data carrying extra fields can still be read by this
        // class.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs for every field, whether it was read or skipped, keeping the protocol's
      // field bracketing balanced.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ascending ID order and ends with a Stop marker and the struct end, which Read
  /// relies on to end its loop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSaloonMission");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field; its name, type and ID are overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    // A string field needs both a non-null value and its flag. Assigning null through the property
    // raises the flag, yet nothing is written.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Title != null && __isset.title) {
      field.Name = "title";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Title);
      oprot.WriteFieldEnd();
    }
    if (Type_stat != null && __isset.type_stat) {
      field.Name = "type_stat";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_stat);
      oprot.WriteFieldEnd();
    }
    // Integer fields are written on the flag alone, so an explicitly assigned 0 is sent, while an
    // unassigned field is left out entirely.
    if (__isset.need_stat_val) {
      field.Name = "need_stat_val";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_stat_val);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_time) {
      field.Name = "need_time";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_gold) {
      field.Name = "reward_gold";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_gold);
      oprot.WriteFieldEnd();
    }
    if (__isset.reward_food) {
      field.Name = "reward_food";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reward_food);
      oprot.WriteFieldEnd();
    }
    if (Drop_item_id != null && __isset.drop_item_id) {
      field.Name = "drop_item_id";
      field.Type = TType.String;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Drop_item_id);
      oprot.WriteFieldEnd();
    }
    if (Drop_item_desc != null && __isset.drop_item_desc) {
      field.Name = "drop_item_desc";
      field.Type = TType.String;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Drop_item_desc);
      oprot.WriteFieldEnd();
    }
    if (__isset.mileage) {
      field.Name = "mileage";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage);
      oprot.WriteFieldEnd();
    }
    if (__isset.instant_need_rune) {
      field.Name = "instant_need_rune";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Instant_need_rune);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all eleven values in declaration order regardless of the flags. A null string adds
  /// nothing after its label, and an unset integer shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonMission(");
    __sb.Append("Id: ");
    __sb.Append(Id);
    __sb.Append(",Title: ");
    __sb.Append(Title);
    __sb.Append(",Type_stat: ");
    __sb.Append(Type_stat);
    __sb.Append(",Need_stat_val: ");
    __sb.Append(Need_stat_val);
    __sb.Append(",Need_time: ");
    __sb.Append(Need_time);
    __sb.Append(",Reward_gold: ");
    __sb.Append(Reward_gold);
    __sb.Append(",Reward_food: ");
    __sb.Append(Reward_food);
    __sb.Append(",Drop_item_id: ");
    __sb.Append(Drop_item_id);
    __sb.Append(",Drop_item_desc: ");
    __sb.Append(Drop_item_desc);
    __sb.Append(",Mileage: ");
    __sb.Append(Mileage);
    __sb.Append(",Instant_need_rune: ");
    __sb.Append(Instant_need_rune);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies every slot and the __isset struct. Since the fields are strings and
  /// integers, changing a property on the copy leaves the original as it was.
  /// </summary>
  public object Clone()
  {
    return MemberwiseClone();
  }

}
