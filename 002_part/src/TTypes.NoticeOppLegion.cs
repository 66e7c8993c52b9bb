/*
 * Defines two message types that move data between a parsed JSON object, a Thrift protocol stream
 * and in-memory properties: a banner notice with four optional fields, and a member entry that
 * nests a legion member record and a list of rewards. Every property setter records in a shared
 * __isset struct that the value was assigned. Write reads those flags to decide which fields go on
 * the wire, so an assigned default such as false or 0 is still sent, while a field that was never
 * assigned is left out. Both readers go through the setters, so anything they load is flagged and
 * will be written back out.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Banner notice carrying an id, a url, an on/off flag and an HTML body, keyed by field IDs 1 to 4
/// in both the Thrift form and the schema-keyed JSON form.
/// </summary>
[Serializable]
public class MsgNoticeBanner : Thrift.Protocol.TBase, ICloneable
{
  private string _banner_id;
  private string _banner_url;
  private bool _is_banner_on;
  private string _banner_html;

  /// <summary>
  /// Each setter sets its __isset flag before storing the value, even when that value is null;
  /// nothing in this type clears the flag again.
  /// </summary>
  public string Banner_id
  {
    get
    {
      return _banner_id;
    }
    set
    {
      __isset.banner_id = true;
      this._banner_id = value;
    }
  }

  public string Banner_url
  {
    get
    {
      return _banner_url;
    }
    set
    {
      __isset.banner_url = true;
      this._banner_url = value;
    }
  }

  /// <summary>
  /// A bool can't be null, so __isset.is_banner_on is the only sign that this field was given;
  /// setting it to false still marks it for writing.
  /// </summary>
  public bool Is_banner_on
  {
    get
    {
      return _is_banner_on;
    }
    set
    {
      __isset.is_banner_on = true;
      this._is_banner_on = value;
    }
  }

  public string Banner_html
  {
    get
    {
      return _banner_html;
    }
    set
    {
      __isset.banner_html = true;
      this._banner_html = value;
    }
  }

  /// <summary>
  /// Leaves all fields at their defaults and every __isset flag false, so Write on a fresh instance
  /// emits only the stop marker.
  /// </summary>
  public MsgNoticeBanner() {
  }

  /// <summary>
  /// Loads fields from a parsed JSON object, looking each one up by either its numeric ID or its
  /// name; a field whose lookup gives null is left as it was.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string banner_id_str = null;
    // With use_schema the keys are the Thrift field IDs as strings, so {"3": true} sets
    // Is_banner_on; without it the same value must sit under "is_banner_on".
    if (use_schema)
    {
      banner_id_str = "1";
    } else
    {
      banner_id_str = "banner_id";
    }
    // Only a non-null lookup assigns the field, so an absent key keeps the previous value and flag
    // rather than clearing them.
    if (_v_a_l_u_e [banner_id_str] != null)
    {
    __isset.banner_id = true;
      this.Banner_id = (System.String)_v_a_l_u_e [banner_id_str];
    }

    string banner_url_str = null;
    if (use_schema)
    {
      banner_url_str = "2";
    } else
    {
      banner_url_str = "banner_url";
    }
    if (_v_a_l_u_e [banner_url_str] != null)
    {
    __isset.banner_url = true;
      this.Banner_url = (System.String)_v_a_l_u_e [banner_url_str];
    }

    string is_banner_on_str = null;
    if (use_schema)
    {
      is_banner_on_str = "3";
    } else
    {
      is_banner_on_str = "is_banner_on";
    }
    if (_v_a_l_u_e [is_banner_on_str] != null)
    {
    __isset.is_banner_on = true;
      this.Is_banner_on = (System.Boolean)_v_a_l_u_e [is_banner_on_str];
    }

    string banner_html_str = null;
    if (use_schema)
    {
      banner_html_str = "4";
    } else
    {
      banner_html_str = "banner_html";
    }
    if (_v_a_l_u_e [banner_html_str] != null)
    {
    __isset.banner_html = true;
      this.Banner_html = (System.String)_v_a_l_u_e [banner_html_str];
    }

  }

  /// <summary>
  /// Reads fields until the protocol's stop marker, dispatching on field ID, so field order on the
  /// wire doesn't matter and a field that appears twice overwrites the earlier value.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // The Stop field ends the struct; without this break the loop would keep reading past the
      // struct's end.
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // A known ID with an unexpected wire type is skipped rather than read, so the stream
          // stays aligned on the next field and the property keeps its prior value.
          if (field.Type == Thrift.Protocol.TType.String) {
            Banner_id = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            Banner_url = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.Bool) {
            Is_banner_on = iprot.ReadBool();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.String) {
            Banner_html = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs other than 1 to 4 are skipped, so this reader accepts data that carries fields it
        // doesn't know.
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Every field, whether read or skipped, is closed here before the next ReadFieldBegin.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the struct header, then each assigned field in ID order, then the stop marker and
  /// struct end; the Thrift reader depends on that stop marker to finish.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgNoticeBanner");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    // Reference fields need both the flag and a non-null value, so a string that was set to null
    // is flagged but still omitted.
    if (Banner_id != null && __isset.banner_id)
    {
      field.Name = "banner_id";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_id);
      oprot.WriteFieldEnd();
    }
    if (Banner_url != null && __isset.banner_url)
    {
      field.Name = "banner_url";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_url);
      oprot.WriteFieldEnd();
    }
    // Only the flag is checked here: a bool that was never assigned is omitted even though it
    // reads as false.
    if (__isset.is_banner_on) 
    {
      field.Name = "is_banner_on";
      field.Type = Thrift.Protocol.TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_banner_on);
      oprot.WriteFieldEnd();
    }
    if (Banner_html != null && __isset.banner_html)
    {
      field.Name = "banner_html";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Banner_html);
      oprot.WriteFieldEnd();
    }
    // The stop marker is written unconditionally, so an object with no assigned fields still
    // produces a valid empty struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null strings append nothing, so an unset Banner_id shows as "Banner_id: ," with an empty
  /// value, and the flag state is not shown at all.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgNoticeBanner(");
    __sb.Append("Banner_id: ");
    __sb.Append(Banner_id);
    __sb.Append(",Banner_url: ");
    __sb.Append(Banner_url);
    __sb.Append(",Is_banner_on: ");
    __sb.Append(Is_banner_on);
    __sb.Append(",Banner_html: ");
    __sb.Append(Banner_html);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Shallow copy: the __isset struct is copied by value, so later setter calls on either object
  /// don't change the other's flags.
  /// </summary>
  public object Clone()
  {
    return this.MemberwiseClone();
  }

  /// <summary>
  /// One flag per field; held by value in a field, it starts all false and needs no allocation.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool banner_id;
    public bool banner_url;
    public bool is_banner_on;
    public bool banner_html;
  }

  /// <summary>
  /// Public and mutable, so code outside the class can set or clear a flag directly to include or
  /// drop a field from Write without touching its value.
  /// </summary>
  public Isset __isset;

}

/// <summary>
/// Member entry combining a nested legion member record, a text field, a reward list and four
/// integer values, using the same flag-driven read and write scheme as the banner type under IDs 1
/// to 7.
/// </summary>
[Serializable]
public class MsgOppLegionMember : Thrift.Protocol.TBase, ICloneable
{
  /// <summary>
  /// Nested struct that this type reads and writes by calling its own Read and Write methods.
  /// </summary>
  private MsgLegionMember _legion_member;
  private string _type_sentiment;
  private int _need_morale;
  /// <summary>
  /// Replaced, not appended to, whenever field 4 is read by either reader.
  /// </summary>
  private System.Collections.Generic.List<MsgReward> _rewards;
  private int _gold_max;
  private int _food_max;
  private int _warehouse_level;

  public MsgLegionMember Legion_member
  {
    get
    {
      return _legion_member;
    }
    set
    {
      __isset.legion_member = true;
      this._legion_member = value;
    }
  }

  public string Type_sentiment
  {
    get
    {
      return _type_sentiment;
    }
    set
    {
      __isset.type_sentiment = true;
      this._type_sentiment = value;
    }
  }

  public int Need_morale
  {
    get
    {
      return _need_morale;
    }
    set
    {
      __isset.need_morale = true;
      this._need_morale = value;
    }
  }

  public System.Collections.Generic.List<MsgReward> Rewards
  {
    get
    {
      return _rewards;
    }
    set
    {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public int Gold_max
  {
    get
    {
      return _gold_max;
    }
    set
    {
      __isset.gold_max = true;
      this._gold_max = value;
    }
  }

  public int Food_max
  {
    get
    {
      return _food_max;
    }
    set
    {
      __isset.food_max = true;
      this._food_max = value;
    }
  }

  public int Warehouse_level
  {
    get
    {
      return _warehouse_level;
    }
    set
    {
      __isset.warehouse_level = true;
      this._warehouse_level = value;
    }
  }

  public MsgOppLegionMember() {
  }

  /// <summary>
  /// Same key scheme as the banner's JSON reader; use_schema is passed down so the nested member
  /// and each reward are looked up with the same key style.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string legion_member_str = null;
    if (use_schema)
    {
      legion_member_str = "1";
    } else
    {
      legion_member_str = "legion_member";
    }
    if (_v_a_l_u_e [legion_member_str] != null)
    {
    __isset.legion_member = true;
      // A fresh MsgLegionMember is made each time, so the nested Read fills a new object instead
      // of merging into one the caller may still hold.
      this.Legion_member = new MsgLegionMember();
      this.Legion_member.Read (_v_a_l_u_e [legion_member_str], use_schema);
    }

    string type_sentiment_str = null;
    if (use_schema)
    {
      type_sentiment_str = "2";
    } else
    {
      type_sentiment_str = "type_sentiment";
    }
    if (_v_a_l_u_e [type_sentiment_str] != null)
    {
    __isset.type_sentiment = true;
      this.Type_sentiment = (System.String)_v_a_l_u_e [type_sentiment_str];
    }

    string need_morale_str = null;
    if (use_schema)
    {
      need_morale_str = "3";
    } else
    {
      need_morale_str = "need_morale";
    }
    if (_v_a_l_u_e [need_morale_str] != null)
    {
    __isset.need_morale = true;
      this.Need_morale = (System.Int32)_v_a_l_u_e [need_morale_str];
    }

    string rewards_str = null;
    if (use_schema)
    {
      rewards_str = "4";
    } else
    {
      rewards_str = "rewards";
    }
    if (_v_a_l_u_e [rewards_str] != null)
    {
    __isset.rewards = true;
      // A new list discards any earlier rewards; an empty JSON array yields an empty but flagged
      // list, which Write then sends as a zero-length list.
      this.Rewards = new System.Collections.Generic.List<MsgReward>();
      LitJson.JsonData _rewards_list = _v_a_l_u_e [rewards_str];
      // Elements are read by index in array order, so the rewards keep their JSON order.
      for (int _i = 0; _i < _rewards_list.Count; _i++)
      {
        MsgReward _rewards_element;
        _rewards_element = new MsgReward();
        _rewards_element.Read (_rewards_list[_i], use_schema);
        this.Rewards.Add (_rewards_element);
      }
    }

    string gold_max_str = null;
    if (use_schema)
    {
      gold_max_str = "5";
    } else
    {
      gold_max_str = "gold_max";
    }
    if (_v_a_l_u_e [gold_max_str] != null)
    {
    __isset.gold_max = true;
      this.Gold_max = (System.Int32)_v_a_l_u_e [gold_max_str];
    }

    string food_max_str = null;
    if (use_schema)
    {
      food_max_str = "6";
    } else
    {
      food_max_str = "food_max";
    }
    if (_v_a_l_u_e [food_max_str] != null)
    {
    __isset.food_max = true;
      this.Food_max = (System.Int32)_v_a_l_u_e [food_max_str];
    }

    string warehouse_level_str = null;
    if (use_schema)
    {
      warehouse_level_str = "7";
    } else
    {
      warehouse_level_str = "warehouse_level";
    }
    if (_v_a_l_u_e [warehouse_level_str] != null)
    {
    __isset.warehouse_level = true;
      this.Warehouse_level = (System.Int32)_v_a_l_u_e [warehouse_level_str];
    }

  }

  /// <summary>
  /// Same loop as the banner's Thrift reader, with a struct case for field 1, a list case for field
  /// 4 and I32 checks for the integer fields.
  /// </summary>
  public void Read (Thrift.Protocol.TProtocol iprot)
  {
    Thrift.Protocol.TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == Thrift.Protocol.TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == Thrift.Protocol.TType.Struct) {
            Legion_member = new MsgLegionMember();
            Legion_member.Read(iprot);
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == Thrift.Protocol.TType.String) {
            Type_sentiment = iprot.ReadString();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Need_morale = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == Thrift.Protocol.TType.List) {
            {
              Rewards = new System.Collections.Generic.List<MsgReward>();
              Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
              // The list header gives the element count; for a Count of 3, three rewards are read
              // in turn and appended, keeping wire order.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgReward _elem6;
                _elem6 = new MsgReward();
                _elem6 = new MsgReward();
                _elem6.Read(iprot);
                Rewards.Add(_elem6);
              }
              // ReadListEnd closes the list before ReadFieldEnd closes the field, mirroring the
              // order in which Write emits them.
              iprot.ReadListEnd();
            }
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Gold_max = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Food_max = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == Thrift.Protocol.TType.I32) {
            Warehouse_level = iprot.ReadI32();
          } else { 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields 1 to 7 in ID order under the same rule as the banner: reference fields need the
  /// flag and a non-null value, integer fields need only the flag.
  /// </summary>
  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgOppLegionMember");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Legion_member != null && __isset.legion_member)
    {
      field.Name = "legion_member";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // The nested struct writes its own header, fields and stop marker inside this field.
      Legion_member.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Type_sentiment != null && __isset.type_sentiment)
    {
      field.Name = "type_sentiment";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_sentiment);
      oprot.WriteFieldEnd();
    }
    if (__isset.need_morale) 
    {
      field.Name = "need_morale";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_morale);
      oprot.WriteFieldEnd();
    }
    if (Rewards != null && __isset.rewards)
    {
      field.Name = "rewards";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The count comes from Rewards.Count before any element is written, so a reader expects
        // exactly that many structs to follow.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Rewards.Count));
        foreach (MsgReward _iter7 in Rewards)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Integer fields are sent whenever flagged, so an assigned 0 is written while an unassigned
    // one is not.
    if (__isset.gold_max) 
    {
      field.Name = "gold_max";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.food_max) 
    {
      field.Name = "food_max";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Food_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.warehouse_level) 
    {
      field.Name = "warehouse_level";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Warehouse_level);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Legion_member is rendered by its own ToString or as "&lt;null&gt;", unlike the string fields,
  /// which print as empty when null.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgOppLegionMember(");
    __sb.Append("Legion_member: ");
    __sb.Append(Legion_member == null ? "<null>" : Legion_member.ToString());
    __sb.Append(",Type_sentiment: ");
    __sb.Append(Type_sentiment);
    __sb.Append(",Need_morale: ");
    __sb.Append(Need_morale);
    __sb.Append(",Rewards: ");
    // Appending the list object prints the List type's own ToString, not the individual rewards.
    __sb.Append(Rewards);
    __sb.Append(",Gold_max: ");
    __sb.Append(Gold_max);
    __sb.Append(",Food_max: ");
    __sb.Append(Food_max);
    __sb.Append(",Warehouse_level: ");
    __sb.Append(Warehouse_level);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Shallow copy: the clone shares the same Legion_member object and Rewards list, so adding a
  /// reward through either one shows up in both, while the Isset flags are copied by value.
  /// </summary>
  public object Clone()
  {
    return this.MemberwiseClone();
  }

  /// <summary>
  /// Seven flags, one per field ID, all false on a new instance.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool legion_member;
    public bool type_sentiment;
    public bool need_morale;
    public bool rewards;
    public bool gold_max;
    public bool food_max;
    public bool warehouse_level;
  }

  public Isset __isset;

}
