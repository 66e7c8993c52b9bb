using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Holds one response record with seven optional fields, each paired with a flag in __isset. The
/// flags decide which fields Write emits, so an unset field is left out rather than sent as its
/// default value.
/// </summary>
[Serializable]
public class MsgAuthAttendrewardResponse : TBase
{
  /// <summary>
  /// Value-type backing fields read as 0 or false until assigned, and Write can't tell that from a
  /// real zero without the matching __isset flag.
  /// </summary>
  private List<MsgEventReward> _rewards;
  private int _attended_count;
  private MsgReward _gained_reward;
  private bool _is_finished;
  private int _attend_resets_in;
  private bool _has_attend_reward;
  private bool _has_attend_event;

  /// <summary>
  /// Presence flags, all false on construction. Every property setter turns its flag on, even when
  /// it assigns null or a default value, and no code here turns a flag back off.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool rewards;
    public bool attended_count;
    public bool gained_reward;
    public bool is_finished;
    public bool attend_resets_in;
    public bool has_attend_reward;
    public bool has_attend_event;
  }

  public MsgAuthAttendrewardResponse() {
  }

  /// <summary>
  /// Assigning null still marks rewards as set, but Write also checks for null, so a null list is
  /// skipped on output.
  /// </summary>
  public List<MsgEventReward> Rewards {
    get {
      return _rewards;
    }
    set {
      __isset.rewards = true;
      this._rewards = value;
    }
  }

  public int Attended_count {
    get {
      return _attended_count;
    }
    set {
      __isset.attended_count = true;
      this._attended_count = value;
    }
  }

  public MsgReward Gained_reward {
    get {
      return _gained_reward;
    }
    set {
      __isset.gained_reward = true;
      this._gained_reward = value;
    }
  }

  public bool Is_finished {
    get {
      return _is_finished;
    }
    set {
      __isset.is_finished = true;
      this._is_finished = value;
    }
  }

  public int Attend_resets_in {
    get {
      return _attend_resets_in;
    }
    set {
      __isset.attend_resets_in = true;
      this._attend_resets_in = value;
    }
  }

  public bool Has_attend_reward {
    get {
      return _has_attend_reward;
    }
    set {
      __isset.has_attend_reward = true;
      this._has_attend_reward = value;
    }
  }

  public bool Has_attend_event {
    get {
      return _has_attend_event;
    }
    set {
      __isset.has_attend_event = true;
      this._has_attend_event = value;
    }
  }

  /// <summary>
  /// Fills fields from parsed JSON, where use_schema picks the key style: numeric field IDs as
  /// strings, "1" to "7", when true, or field names when false. Each field found in _value is
  /// copied and flagged, and each absent one keeps its previous value and flag. Nested rewards and
  /// gained_reward are read with the same use_schema, so the whole tree uses one key style.
  /// </summary>
  public void Read (LitJson.JsonData _value, bool use_schema)
  {
    string key = null;
    if (use_schema)
    {
        key = "1";
    }
    else {
        key = "rewards";
    }

    // rewards is stored through the backing field, so its flag is set explicitly here. A fresh
    // list replaces any earlier one rather than adding to it.
    if ((object)_value[key] != null)
    {
      __isset.rewards = true;
	  LitJson.JsonData _list100 = _value[key];
	  _rewards = new List<MsgEventReward>();
      for( int _i101 = 0; _i101 < _list100.Count; ++_i101)
      {
        MsgEventReward _elem102;
        _elem102 = new MsgEventReward();
		_elem102.Read(_list100[_i101], use_schema);
        _rewards.Add(_elem102);
      }
    }

    if (use_schema)
    {
        key = "2";
    }
    else {
        key = "attended_count";
    }

    if ((object)_value[key] != null)
    {
      __isset.attended_count = true;
      // The cast relies on LitJson's explicit conversion of the stored value to int.
      Attended_count = (int) _value[key];
    }

    if (use_schema)
    {
        key = "3";
    }
    else {
        key = "gained_reward";
    }

    if ((object)_value[key] != null)
    {
      __isset.gained_reward = true;
      Gained_reward = new MsgReward();
      Gained_reward.Read(_value[key], use_schema);
    }

    if (use_schema)
    {
        key = "4";
    }
    else {
        key = "is_finished";
    }

    if ((object)_value[key] != null)
    {
      __isset.is_finished = true;
      Is_finished = (bool) _value[key];
    }

    if (use_schema)
    {
        key = "5";
    }
    else {
        key = "attend_resets_in";
    }

    if ((object)_value[key] != null)
    {
      __isset.attend_resets_in = true;
      Attend_resets_in = (int) _value[key];
    }

    if (use_schema)
    {
        key = "6";
    }
    else {
        key = "has_attend_reward";
    }

    if ((object)_value[key] != null)
    {
      __isset.has_attend_reward = true;
      Has_attend_reward = (bool) _value[key];
    }

    if (use_schema)
    {
        key = "7";
    }
    else {
        key = "has_attend_event";
    }

    if ((object)_value[key] != null)
    {
      __isset.has_attend_event = true;
      Has_attend_event = (bool) _value[key];
    }

  }

  /// <summary>
  /// Reads a Thrift struct field by field until the Stop marker. Fields may arrive in any order and
  /// are matched by numeric ID, so these IDs must stay equal to the ones Write uses. A known ID
  /// that arrives with an unexpected wire type is skipped with TProtocolUtil.Skip, as is any
  /// unknown ID, so peers with extra fields can still be read. Fields not on the wire keep their
  /// prior values and flags.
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
          if (field.Type == TType.List) {
            {
              // Building a new list replaces any earlier rewards. The count in the list header
              // decides how many element structs are consumed: with a count of 3, three
              // MsgEventReward structs are read in turn before ReadListEnd.
              Rewards = new List<MsgEventReward>();
              TList _list100 = iprot.ReadListBegin();
              for( int _i101 = 0; _i101 < _list100.Count; ++_i101)
              {
                MsgEventReward _elem102;
                _elem102 = new MsgEventReward();
                _elem102 = new MsgEventReward();
                _elem102.Read(iprot);
                Rewards.Add(_elem102);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            // Going through the property also sets the __isset flag, so a field read here is
            // written back out by Write.
            Attended_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Gained_reward = new MsgReward();
            Gained_reward.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_finished = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Attend_resets_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.Bool) {
            Has_attend_reward = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Bool) {
            Has_attend_event = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // ReadFieldEnd runs after every field, skipped ones included, to keep the protocol in step.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes the flagged fields in ID order, 1 to 7. One TField instance is reused, with its name,
  /// type and ID overwritten before each WriteFieldBegin.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgAuthAttendrewardResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Reference-typed fields need both a non-null value and the flag, while value-typed fields
    // need only the flag.
    if (Rewards != null && __isset.rewards) {
      field.Name = "rewards";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type Struct and the count, so a reader knows how many
        // element structs follow. An empty list writes a header with count 0 and no elements.
        oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
        foreach (MsgEventReward _iter103 in Rewards)
        {
          _iter103.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.attended_count) {
      field.Name = "attended_count";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attended_count);
      oprot.WriteFieldEnd();
    }
    if (Gained_reward != null && __isset.gained_reward) {
      field.Name = "gained_reward";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Gained_reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_finished) {
      field.Name = "is_finished";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_finished);
      oprot.WriteFieldEnd();
    }
    if (__isset.attend_resets_in) {
      field.Name = "attend_resets_in";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Attend_resets_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_attend_reward) {
      field.Name = "has_attend_reward";
      field.Type = TType.Bool;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_attend_reward);
      oprot.WriteFieldEnd();
    }
    if (__isset.has_attend_event) {
      field.Name = "has_attend_event";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Has_attend_event);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the loop in Read(TProtocol). Without it a reader would keep
    // consuming fields past this struct.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Builds a one-line debug string. Rewards goes through StringBuilder.Append(object), which
  /// prints the list's type name rather than its elements and appends nothing for null.
  /// Gained_reward prints "&lt;null&gt;" when null. Value-type fields print even when unset,
  /// showing their defaults.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgAuthAttendrewardResponse(");
    __sb.Append("Rewards: ");
    __sb.Append(Rewards);
    __sb.Append(",Attended_count: ");
    __sb.Append(Attended_count);
    __sb.Append(",Gained_reward: ");
    __sb.Append(Gained_reward== null ? "<null>" : Gained_reward.ToString());
    __sb.Append(",Is_finished: ");
    __sb.Append(Is_finished);
    __sb.Append(",Attend_resets_in: ");
    __sb.Append(Attend_resets_in);
    __sb.Append(",Has_attend_reward: ");
    __sb.Append(Has_attend_reward);
    __sb.Append(",Has_attend_event: ");
    __sb.Append(Has_attend_event);
    __sb.Append(")");
    return __sb.ToString();
  }

}
