/*
 * Defines five Thrift message classes, each holding optional values in private fields. Each field
 * is paired with a flag in a nested Isset struct, and the property setters and both readers set
 * that flag. Values come either from a LitJson tree or from a Thrift TProtocol stream. In the JSON
 * tree, keys are field IDs written as text or field names, depending on use_schema. From the
 * stream, fields are read one by one until the Stop marker. Write sends only fields that are
 * flagged and non-null, so the flags decide what goes on the wire. Nested messages read and write
 * themselves through the same pair of methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


/// <summary>
/// Carries one optional list of MsgLegionMember records. It is field ID 1 on the wire, and "1" or
/// "members" in JSON.
/// </summary>
[Serializable]
public class MsgLegionApplylistResponse : TBase
{
  private List<MsgLegionMember> _members;

  /// <summary>
  /// One flag per field. A flag set to true lets Write emit that field. Flags start false, and
  /// nothing in this class clears them once set.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool members;
  }

  public MsgLegionApplylistResponse() {
  }

  public List<MsgLegionMember> Members
  {
    get
    {
      return _members;
    }
    // Sets the flag even when value is null. Write still skips a null list, because it checks both
    // the flag and the value.
    set
    {
      __isset.members = true;
      this._members = value;
    }
  }

  /// <summary>
  /// With use_schema the JSON object is keyed by field ID as text, otherwise by field name. For
  /// example, use_schema true looks up "1" instead of "members". A missing key leaves the field and
  /// its flag as they were, so reading into a used instance keeps older values.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    System.String _s_t_r_in_0 = null;
    if (use_schema) _s_t_r_in_0= "1";
    else _s_t_r_in_0 = "members";
    if (_v_a_l_u_e[_s_t_r_in_0] != null)
    {
      __isset.members = true;
      // A fresh list replaces any earlier one. Each array item is read into its own new member, in
      // array order, with the same use_schema choice passed down.
      this._members = new List<MsgLegionMember>();
      LitJson.JsonData _i_n_p_u_t = _v_a_l_u_e[_s_t_r_in_0];
      for (int _i_0 = 0;_i_0 < _i_n_p_u_t.Count; ++_i_0)
      {
        MsgLegionMember _i_n_s_t_a_n_c_e_0 = new MsgLegionMember();
        _i_n_s_t_a_n_c_e_0.Read ( _i_n_p_u_t[_i_0],use_schema);
        this._members.Add(_i_n_s_t_a_n_c_e_0);
      }
    }
  }

  /// <summary>
  /// Loops over fields until the Stop marker, choosing by field ID. A known ID with an unexpected
  /// wire type, or an unknown ID, is skipped so the next field is read from the right place. Fields
  /// absent from the stream keep whatever value they had before.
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
              // Assigning through the property sets the members flag. The count in the list header
              // decides how many element structs are read next.
              Members = new List<MsgLegionMember>();
              TList _list38 = iprot.ReadListBegin();
              for( int _i39 = 0; _i39 < _list38.Count; ++_i39)
              {
                MsgLegionMember _elem40 = new MsgLegionMember();
                _elem40 = new MsgLegionMember();
                _elem40.Read(iprot);
                Members.Add(_elem40);
              }
              // ReadListEnd, then ReadFieldEnd, then the next ReadFieldBegin: each End call pairs
              // with its Begin call so the protocol's nesting stays balanced.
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
  /// Emits only field 1, and only when the list is both non-null and flagged. An empty list is
  /// still written, as a list header with count 0. The final WriteFieldStop is what ends the
  /// reader's loop on the other side.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionApplylistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Members != null && __isset.members) {
      field.Name = "members";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records element type Struct and the count, so the reader knows how many
        // nested structs follow. Each member then writes its own fields.
        oprot.WriteListBegin(new TList(TType.Struct, Members.Count));
        foreach (MsgLegionMember _iter41 in Members)
        {
          _iter41.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// StringBuilder.Append(object) calls the List's own ToString, which gives its type name rather
  /// than the members. A null list appends nothing after the label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionApplylistResponse(");
    __sb.Append("Members: ");
    __sb.Append(Members);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// Holds up to three optional nested messages: a MsgLord at ID 1, a MsgLegionSingle at ID 2 and a
/// MsgRewardGain at ID 3.
/// </summary>
[Serializable]
public class MsgLegionApplynewbieResponse : TBase
{
  private MsgLord _lord;
  private MsgLegionSingle _legion_single;
  private MsgRewardGain _reward;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool legion_single;
    public bool reward;
  }

  public MsgLegionApplynewbieResponse() {
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public MsgLegionSingle Legion_single
  {
    get
    {
      return _legion_single;
    }
    set
    {
      __isset.legion_single = true;
      this._legion_single = value;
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

  /// <summary>
  /// Looks up each of the three keys independently. For example, with use_schema false, an object
  /// holding only "reward" sets only the reward field and flag, and leaves lord and legion_single
  /// untouched. Each value that is present gets a new instance, which parses its own sub-object.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    System.String _s_t_r_in_0 = null;
    if (use_schema) _s_t_r_in_0= "1";
    else _s_t_r_in_0 = "lord";
    if (_v_a_l_u_e[_s_t_r_in_0] != null)
    {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_s_t_r_in_0],use_schema);
    }
    System.String _s_t_r_in_1 = null;
    if (use_schema) _s_t_r_in_1= "2";
    else _s_t_r_in_1 = "legion_single";
    if (_v_a_l_u_e[_s_t_r_in_1] != null)
    {
      __isset.legion_single = true;
      this._legion_single = new MsgLegionSingle();
      this._legion_single.Read(_v_a_l_u_e[_s_t_r_in_1],use_schema);
    }
    System.String _s_t_r_in_2 = null;
    if (use_schema) _s_t_r_in_2= "3";
    else _s_t_r_in_2 = "reward";
    if (_v_a_l_u_e[_s_t_r_in_2] != null)
    {
      __isset.reward = true;
      this._reward = new MsgRewardGain();
      this._reward.Read(_v_a_l_u_e[_s_t_r_in_2],use_schema);
    }
  }

  /// <summary>
  /// Uses the same field loop as the other readers here. If a field ID repeats in the stream, it is
  /// read again into a new instance, and the later value wins.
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
            // The new instance is assigned before it is filled, so the lord flag is set as soon as
            // a struct-typed field 1 is matched.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Legion_single = new MsgLegionSingle();
            Legion_single.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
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
  /// Writes fields in ID order 1, 2, 3, each guarded by a non-null check and its flag. A single
  /// TField object is reused, and its name, type and ID are overwritten before every
  /// WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionApplynewbieResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legion_single != null && __isset.legion_single) {
      field.Name = "legion_single";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Legion_single.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionApplynewbieResponse(");
    __sb.Append("Lord: ");
    // Nested messages print through their own ToString, and null ones print as "<null>", so the
    // output shows which parts are missing.
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Legion_single: ");
    __sb.Append(Legion_single== null ? "<null>" : Legion_single.ToString());
    __sb.Append(",Reward: ");
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// Holds one optional string at field ID 1.
/// </summary>
[Serializable]
public class MsgLegionAppointleaderRequest : TBase
{
  private string _appoint_lord_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool appoint_lord_id;
  }

  public MsgLegionAppointleaderRequest() {
  }

  public string Appoint_lord_id
  {
    get
    {
      return _appoint_lord_id;
    }
    set
    {
      __isset.appoint_lord_id = true;
      this._appoint_lord_id = value;
    }
  }

  /// <summary>
  /// A missing key leaves the string and its flag unchanged. A present value is converted with
  /// LitJson's explicit string cast.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    System.String _s_t_r_in_0 = null;
    if (use_schema) _s_t_r_in_0= "1";
    else _s_t_r_in_0 = "appoint_lord_id";
    if (_v_a_l_u_e[_s_t_r_in_0] != null)
    {
      __isset.appoint_lord_id = true;
      this._appoint_lord_id = (System.String)_v_a_l_u_e[_s_t_r_in_0];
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
          if (field.Type == TType.String) {
            // ReadString returns the decoded text, and assigning through the property sets the
            // flag.
            Appoint_lord_id = iprot.ReadString();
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
  /// Only null is excluded, so an empty string is still sent as field 1. A never-set or null id
  /// produces a struct that contains only the Stop marker.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionAppointleaderRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Appoint_lord_id != null && __isset.appoint_lord_id) {
      field.Name = "appoint_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Appoint_lord_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionAppointleaderRequest(");
    __sb.Append("Appoint_lord_id: ");
    // Append(string) adds nothing for null, so an unset id prints as an empty value after the
    // label.
    __sb.Append(Appoint_lord_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// Pairs a MsgLegionSingle at ID 1 with a MsgLord at ID 2. These IDs are the reverse of
/// MsgLegionApplynewbieResponse, where lord is 1 and legion_single is 2.
/// </summary>
[Serializable]
public class MsgLegionAppointleaderResponse : TBase
{
  private MsgLegionSingle _legion_single;
  private MsgLord _lord;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool legion_single;
    public bool lord;
  }

  public MsgLegionAppointleaderResponse() {
  }

  public MsgLegionSingle Legion_single
  {
    get
    {
      return _legion_single;
    }
    set
    {
      __isset.legion_single = true;
      this._legion_single = value;
    }
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  /// <summary>
  /// In schema mode the keys are "1" for legion_single and "2" for lord, which match this class's
  /// wire IDs rather than those of the other responses.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    System.String _s_t_r_in_0 = null;
    if (use_schema) _s_t_r_in_0= "1";
    else _s_t_r_in_0 = "legion_single";
    if (_v_a_l_u_e[_s_t_r_in_0] != null)
    {
      __isset.legion_single = true;
      this._legion_single = new MsgLegionSingle();
      this._legion_single.Read(_v_a_l_u_e[_s_t_r_in_0],use_schema);
    }
    System.String _s_t_r_in_1 = null;
    if (use_schema) _s_t_r_in_1= "2";
    else _s_t_r_in_1 = "lord";
    if (_v_a_l_u_e[_s_t_r_in_1] != null)
    {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_s_t_r_in_1],use_schema);
    }
  }

  /// <summary>
  /// Fields 1 and 2 are read only when they carry the Struct type. Any other type for them, and any
  /// other ID, is skipped.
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
            Legion_single = new MsgLegionSingle();
            Legion_single.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
  /// Writes legion_single before lord, following the ID order. Each field is written only when its
  /// value is non-null and flagged.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionAppointleaderResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Legion_single != null && __isset.legion_single) {
      field.Name = "legion_single";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Legion_single.Write(oprot);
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
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionAppointleaderResponse(");
    __sb.Append("Legion_single: ");
    __sb.Append(Legion_single== null ? "<null>" : Legion_single.ToString());
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// Three optional nested messages at IDs 1 to 3, plus an int at ID 4.
/// </summary>
[Serializable]
public class MsgLegionAttendResponse : TBase
{
  private MsgLord _lord;
  private MsgRewardGain _reward;
  private MsgLegion _legion;
  /// <summary>
  /// Defaults to 0. Only the add_exp flag tells an unset value apart from an explicit 0.
  /// </summary>
  private int _add_exp;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool reward;
    public bool legion;
    public bool add_exp;
  }

  public MsgLegionAttendResponse() {
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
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

  public MsgLegion Legion
  {
    get
    {
      return _legion;
    }
    set
    {
      __isset.legion = true;
      this._legion = value;
    }
  }

  public int Add_exp
  {
    get
    {
      return _add_exp;
    }
    set
    {
      __isset.add_exp = true;
      this._add_exp = value;
    }
  }

  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    System.String _s_t_r_in_0 = null;
    if (use_schema) _s_t_r_in_0= "1";
    else _s_t_r_in_0 = "lord";
    if (_v_a_l_u_e[_s_t_r_in_0] != null)
    {
      __isset.lord = true;
      this._lord = new MsgLord();
      this._lord.Read(_v_a_l_u_e[_s_t_r_in_0],use_schema);
    }
    System.String _s_t_r_in_1 = null;
    if (use_schema) _s_t_r_in_1= "2";
    else _s_t_r_in_1 = "reward";
    if (_v_a_l_u_e[_s_t_r_in_1] != null)
    {
      __isset.reward = true;
      this._reward = new MsgRewardGain();
      this._reward.Read(_v_a_l_u_e[_s_t_r_in_1],use_schema);
    }
    System.String _s_t_r_in_2 = null;
    if (use_schema) _s_t_r_in_2= "3";
    else _s_t_r_in_2 = "legion";
    if (_v_a_l_u_e[_s_t_r_in_2] != null)
    {
      __isset.legion = true;
      this._legion = new MsgLegion();
      this._legion.Read(_v_a_l_u_e[_s_t_r_in_2],use_schema);
    }
    System.String _s_t_r_in_3 = null;
    if (use_schema) _s_t_r_in_3= "4";
    else _s_t_r_in_3 = "add_exp";
    // An int key has no null state of its own, so presence of the key is what sets the flag. For
    // example, {"add_exp": 15} with use_schema false stores 15 and sets the flag.
    if (_v_a_l_u_e[_s_t_r_in_3] != null)
    {
      __isset.add_exp = true;
      this._add_exp = (System.Int32)_v_a_l_u_e[_s_t_r_in_3];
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
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Reward = new MsgRewardGain();
            Reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Legion = new MsgLegion();
            Legion.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Only an I32 field is accepted here. For example, a field 4 sent as I64 would be
          // skipped, leaving Add_exp and its flag as they were.
          if (field.Type == TType.I32) {
            Add_exp = iprot.ReadI32();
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionAttendResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Legion != null && __isset.legion) {
      field.Name = "legion";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Legion.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The int cannot be null, so only the flag guards it. Setting Add_exp = 0 explicitly still
    // writes the field, while a never-set 0 is left out.
    if (__isset.add_exp) {
      field.Name = "add_exp";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Add_exp);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionAttendResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Reward: ");
    __sb.Append(Reward== null ? "<null>" : Reward.ToString());
    __sb.Append(",Legion: ");
    __sb.Append(Legion== null ? "<null>" : Legion.ToString());
    __sb.Append(",Add_exp: ");
    // Appends the int even when it was never set, so an unset value prints as 0.
    __sb.Append(Add_exp);
    __sb.Append(")");
    return __sb.ToString();
  }

}


/// <summary>
/// A string at ID 1, a list of strings at ID 2 and a list of ints at ID 3, each one optional.
/// </summary>
[Serializable]
public class MsgLegionBattleRequest : TBase
{
  private string _target_lord_id;
  private List<string> _hero_ids;
  private List<int> _slot_ids;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool target_lord_id;
    public bool hero_ids;
    public bool slot_ids;
  }

  public MsgLegionBattleRequest() {
  }

  public string Target_lord_id
  {
    get
    {
      return _target_lord_id;
    }
    set
    {
      __isset.target_lord_id = true;
      this._target_lord_id = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public List<int> Slot_ids
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

  /// <summary>
  /// Each key is looked up independently. For example, with use_schema false,
  /// {"target_lord_id":"a","slot_ids":[3,5]} sets the target to "a" and slot_ids to [3, 5], and
  /// leaves hero_ids and its flag untouched.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    System.String _s_t_r_in_0 = null;
    if (use_schema) _s_t_r_in_0= "1";
    else _s_t_r_in_0 = "target_lord_id";
    if (_v_a_l_u_e[_s_t_r_in_0] != null)
    {
      __isset.target_lord_id = true;
      this._target_lord_id = (System.String)_v_a_l_u_e[_s_t_r_in_0];
    }
    System.String _s_t_r_in_1 = null;
    if (use_schema) _s_t_r_in_1= "2";
    else _s_t_r_in_1 = "hero_ids";
    if (_v_a_l_u_e[_s_t_r_in_1] != null)
    {
      __isset.hero_ids = true;
      // Each array item is cast to string and appended in order. An empty array gives an empty
      // list with the flag set, which Write then sends with count 0.
      this._hero_ids = new List<string>();
      LitJson.JsonData _i_n_p_u_t = _v_a_l_u_e[_s_t_r_in_1];
      for (int _i_0 = 0;_i_0 < _i_n_p_u_t.Count; ++_i_0)
      {
        this._hero_ids.Add((System.String)_i_n_p_u_t[_i_0]);
      }
    }
    System.String _s_t_r_in_2 = null;
    if (use_schema) _s_t_r_in_2= "3";
    else _s_t_r_in_2 = "slot_ids";
    if (_v_a_l_u_e[_s_t_r_in_2] != null)
    {
      __isset.slot_ids = true;
      this._slot_ids = new List<int>();
      // This sits in a separate block, so reusing the local name from the hero_ids block does not
      // clash.
      LitJson.JsonData _i_n_p_u_t = _v_a_l_u_e[_s_t_r_in_2];
      for (int _i_0 = 0;_i_0 < _i_n_p_u_t.Count; ++_i_0)
      {
        this._slot_ids.Add((System.Int32)_i_n_p_u_t[_i_0]);
      }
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
          if (field.Type == TType.String) {
            Target_lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              // The list is replaced, not appended to, so if field 2 repeats, only the last list
              // is kept.
              Hero_ids = new List<string>();
              TList _list42 = iprot.ReadListBegin();
              for( int _i43 = 0; _i43 < _list42.Count; ++_i43)
              {
                string _elem44 = null;
                _elem44 = iprot.ReadString();
                Hero_ids.Add(_elem44);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Slot_ids = new List<int>();
              TList _list45 = iprot.ReadListBegin();
              for( int _i46 = 0; _i46 < _list45.Count; ++_i46)
              {
                int _elem47 = 0;
                _elem47 = iprot.ReadI32();
                Slot_ids.Add(_elem47);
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

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgLegionBattleRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Target_lord_id != null && __isset.target_lord_id) {
      field.Name = "target_lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Target_lord_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares String elements and the count, and each id is then written in list
        // order.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter48 in Hero_ids)
        {
          oprot.WriteString(_iter48);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // Same pattern with I32 elements. For example, [3, 5] is sent as a header with count 2,
        // followed by 3 and then 5.
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter49 in Slot_ids)
        {
          oprot.WriteI32(_iter49);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLegionBattleRequest(");
    __sb.Append("Target_lord_id: ");
    __sb.Append(Target_lord_id);
    __sb.Append(",Hero_ids: ");
    // Both lists print through their default ToString, which gives type names rather than the ids.
    // A null list appends nothing.
    __sb.Append(Hero_ids);
    __sb.Append(",Slot_ids: ");
    __sb.Append(Slot_ids);
    __sb.Append(")");
    return __sb.ToString();
  }

}
