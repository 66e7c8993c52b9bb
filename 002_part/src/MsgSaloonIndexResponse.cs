/*
 * Carries a response of twelve fields: three strings, seven integers and two lists of nested
 * message objects, converted between LitJson data, Thrift protocols and a readable string. Every
 * setter raises a matching flag in the public __isset struct, and Write sends a field only while
 * its flag is raised; strings and lists must also be non-null. Both readers fill the same
 * properties. With use_schema the JSON keys are the field IDs as decimal text, "1" through "12",
 * and otherwise they are the field names. The two lists are read and written element by element
 * through MsgSaloonMission's and MsgSaloonMileageReward's own Read and Write, and neither reader
 * clears values already present.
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
public class MsgSaloonIndexResponse : TBase
{
  /// <summary>
  /// Backing fields in field-ID order 1 to 12. Write them only through the properties, or the
  /// __isset flags stay false and Write omits the value.
  /// </summary>
  private string _status_saloon;
  private string _hero_id;
  private string _available_mission_id;
  private List<MsgSaloonMission> _missions;
  private int _cleared_mission_count;
  private int _mission_count_max;
  private int _mileage;
  private int _mileage_max;
  private List<MsgSaloonMileageReward> _mileage_rewards;
  private int _event_start_time;
  private int _remain_time;
  private int _next_schedule_remain_time;

  public MsgSaloonIndexResponse() {
  }

  public string Status_saloon
  {
    get
    {
      return _status_saloon;
    }
    set
    {
      __isset.status_saloon = true;
      this._status_saloon = value;
    }
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }

  public string Available_mission_id
  {
    get
    {
      return _available_mission_id;
    }
    set
    {
      __isset.available_mission_id = true;
      this._available_mission_id = value;
    }
  }

  public List<MsgSaloonMission> Missions
  {
    get
    {
      return _missions;
    }
    set
    {
      // Stores the caller's list reference without copying, so edits made to that list after
      // assignment are what Write later serializes.
      __isset.missions = true;
      this._missions = value;
    }
  }

  public int Cleared_mission_count
  {
    get
    {
      return _cleared_mission_count;
    }
    set
    {
      __isset.cleared_mission_count = true;
      this._cleared_mission_count = value;
    }
  }

  public int Mission_count_max
  {
    get
    {
      return _mission_count_max;
    }
    set
    {
      __isset.mission_count_max = true;
      this._mission_count_max = value;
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

  public int Mileage_max
  {
    get
    {
      return _mileage_max;
    }
    set
    {
      __isset.mileage_max = true;
      this._mileage_max = value;
    }
  }

  public List<MsgSaloonMileageReward> Mileage_rewards
  {
    get
    {
      return _mileage_rewards;
    }
    set
    {
      __isset.mileage_rewards = true;
      this._mileage_rewards = value;
    }
  }

  public int Event_start_time
  {
    get
    {
      return _event_start_time;
    }
    set
    {
      __isset.event_start_time = true;
      this._event_start_time = value;
    }
  }

  public int Remain_time
  {
    get
    {
      return _remain_time;
    }
    set
    {
      __isset.remain_time = true;
      this._remain_time = value;
    }
  }

  public int Next_schedule_remain_time
  {
    get
    {
      return _next_schedule_remain_time;
    }
    set
    {
      __isset.next_schedule_remain_time = true;
      this._next_schedule_remain_time = value;
    }
  }

  /// <summary>
  /// Flags start false and are only ever raised: setters and the JSON reader set them, and nothing
  /// in this class resets them. To drop a field from Write output, its flag has to be lowered
  /// directly.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool status_saloon;
    public bool hero_id;
    public bool available_mission_id;
    public bool missions;
    public bool cleared_mission_count;
    public bool mission_count_max;
    public bool mileage;
    public bool mileage_max;
    public bool mileage_rewards;
    public bool event_start_time;
    public bool remain_time;
    public bool next_schedule_remain_time;
  }

  /// <summary>
  /// Looks up each field under its schema key or name key and copies it only when the entry is
  /// non-null. Two-digit IDs keep their text form: with use_schema true, Remain_time comes from key
  /// "11" and Next_schedule_remain_time from "12".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_status_saloon = null;
    if (use_schema) {
      key_status_saloon = "1";
    }else {
      key_status_saloon = "status_saloon";
    }
    if (_value[key_status_saloon] != null) {
      this.__isset.status_saloon = true;
      Status_saloon = (string)_value[key_status_saloon];
    }
    string key_hero_id = null;
    if (use_schema) {
      key_hero_id = "2";
    }else {
      key_hero_id = "hero_id";
    }
    if (_value[key_hero_id] != null) {
      this.__isset.hero_id = true;
      Hero_id = (string)_value[key_hero_id];
    }
    string key_available_mission_id = null;
    if (use_schema) {
      key_available_mission_id = "3";
    }else {
      key_available_mission_id = "available_mission_id";
    }
    if (_value[key_available_mission_id] != null) {
      this.__isset.available_mission_id = true;
      Available_mission_id = (string)_value[key_available_mission_id];
    }
    string key_missions = null;
    if (use_schema) {
      key_missions = "4";
    }else {
      key_missions = "missions";
    }
    // A non-null missions entry replaces Missions with a new list, even when the array is empty.
    // Each element becomes a new MsgSaloonMission that reads its sub-object with the same
    // use_schema; a three-element array yields Count 3, in array order.
    if (_value[key_missions] != null) {
      this.__isset.missions = true;
      Missions = new List<MsgSaloonMission>();
      JsonData _list1 = _value[key_missions];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSaloonMission _elem3;
        _elem3 = new MsgSaloonMission();
        _elem3.Read(_list1[_i2], use_schema);
        Missions.Add(_elem3);
      }
    }
    string key_cleared_mission_count = null;
    if (use_schema) {
      key_cleared_mission_count = "5";
    }else {
      key_cleared_mission_count = "cleared_mission_count";
    }
    // Integer entries go through LitJson's explicit int conversion; a null entry leaves the old
    // count and flag as they were.
    if (_value[key_cleared_mission_count] != null) {
      this.__isset.cleared_mission_count = true;
      Cleared_mission_count = (int)_value[key_cleared_mission_count];
    }
    string key_mission_count_max = null;
    if (use_schema) {
      key_mission_count_max = "6";
    }else {
      key_mission_count_max = "mission_count_max";
    }
    if (_value[key_mission_count_max] != null) {
      this.__isset.mission_count_max = true;
      Mission_count_max = (int)_value[key_mission_count_max];
    }
    string key_mileage = null;
    if (use_schema) {
      key_mileage = "7";
    }else {
      key_mileage = "mileage";
    }
    if (_value[key_mileage] != null) {
      this.__isset.mileage = true;
      Mileage = (int)_value[key_mileage];
    }
    string key_mileage_max = null;
    if (use_schema) {
      key_mileage_max = "8";
    }else {
      key_mileage_max = "mileage_max";
    }
    if (_value[key_mileage_max] != null) {
      this.__isset.mileage_max = true;
      Mileage_max = (int)_value[key_mileage_max];
    }
    string key_mileage_rewards = null;
    if (use_schema) {
      key_mileage_rewards = "9";
    }else {
      key_mileage_rewards = "mileage_rewards";
    }
    if (_value[key_mileage_rewards] != null) {
      this.__isset.mileage_rewards = true;
      // Built the same way as Missions: a fresh list, then one new MsgSaloonMileageReward per
      // array element, with array order kept.
      Mileage_rewards = new List<MsgSaloonMileageReward>();
      JsonData _list4 = _value[key_mileage_rewards];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        MsgSaloonMileageReward _elem6;
        _elem6 = new MsgSaloonMileageReward();
        _elem6.Read(_list4[_i5], use_schema);
        Mileage_rewards.Add(_elem6);
      }
    }
    string key_event_start_time = null;
    if (use_schema) {
      key_event_start_time = "10";
    }else {
      key_event_start_time = "event_start_time";
    }
    if (_value[key_event_start_time] != null) {
      this.__isset.event_start_time = true;
      Event_start_time = (int)_value[key_event_start_time];
    }
    string key_remain_time = null;
    if (use_schema) {
      key_remain_time = "11";
    }else {
      key_remain_time = "remain_time";
    }
    if (_value[key_remain_time] != null) {
      this.__isset.remain_time = true;
      Remain_time = (int)_value[key_remain_time];
    }
    string key_next_schedule_remain_time = null;
    if (use_schema) {
      key_next_schedule_remain_time = "12";
    }else {
      key_next_schedule_remain_time = "next_schedule_remain_time";
    }
    if (_value[key_next_schedule_remain_time] != null) {
      this.__isset.next_schedule_remain_time = true;
      Next_schedule_remain_time = (int)_value[key_next_schedule_remain_time];
    }
  }

  /// <summary>
  /// Loops over field headers until the stop marker. Order on the wire is free because each ID is
  /// matched in the switch.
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
          if (field.Type == TType.String) {
            Status_saloon = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Available_mission_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          // Only a list-typed field 4 is read as missions. The header's count decides how many
          // MsgSaloonMission structs are read before ReadListEnd, and a count of 0 still leaves an
          // empty, non-null list.
          if (field.Type == TType.List) {
            {
              Missions = new List<MsgSaloonMission>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgSaloonMission _elem9;
                _elem9 = new MsgSaloonMission();
                _elem9.Read(iprot);
                Missions.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // A field 4 of any other type is skipped whole, so later fields still parse and
            // Missions keeps its earlier value.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Cleared_mission_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Mission_count_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.I32) {
            Mileage = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Mileage_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 9:
          // Read the same way as field 4, with the header count deciding how many
          // MsgSaloonMileageReward structs follow.
          if (field.Type == TType.List) {
            {
              Mileage_rewards = new List<MsgSaloonMileageReward>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                MsgSaloonMileageReward _elem12;
                _elem12 = new MsgSaloonMileageReward();
                _elem12.Read(iprot);
                Mileage_rewards.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 10:
          if (field.Type == TType.I32) {
            Event_start_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 11:
          if (field.Type == TType.I32) {
            Remain_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 12:
          if (field.Type == TType.I32) {
            Next_schedule_remain_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs, such as a field 13 from a sender with more fields, are skipped.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes set fields in ascending ID order 1 to 12, then the stop marker that Read waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSaloonIndexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Status_saloon != null && __isset.status_saloon) {
      field.Name = "status_saloon";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Status_saloon);
      oprot.WriteFieldEnd();
    }
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    if (Available_mission_id != null && __isset.available_mission_id) {
      field.Name = "available_mission_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Available_mission_id);
      oprot.WriteFieldEnd();
    }
    // A list needs a raised flag and a non-null reference. The header carries element type Struct
    // and the current Count; for example, two missions give a header of (Struct, 2) followed by
    // two nested structs.
    if (Missions != null && __isset.missions) {
      field.Name = "missions";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Missions.Count));
        foreach (MsgSaloonMission _iter13 in Missions)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Integers need only the flag, so a count explicitly set to 0 is still sent, while one never
    // assigned is left off.
    if (__isset.cleared_mission_count) {
      field.Name = "cleared_mission_count";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Cleared_mission_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.mission_count_max) {
      field.Name = "mission_count_max";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mission_count_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.mileage) {
      field.Name = "mileage";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage);
      oprot.WriteFieldEnd();
    }
    if (__isset.mileage_max) {
      field.Name = "mileage_max";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Mileage_max);
      oprot.WriteFieldEnd();
    }
    if (Mileage_rewards != null && __isset.mileage_rewards) {
      field.Name = "mileage_rewards";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Mileage_rewards.Count));
        foreach (MsgSaloonMileageReward _iter14 in Mileage_rewards)
        {
          _iter14.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (__isset.event_start_time) {
      field.Name = "event_start_time";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Event_start_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.remain_time) {
      field.Name = "remain_time";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Remain_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.next_schedule_remain_time) {
      field.Name = "next_schedule_remain_time";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Next_schedule_remain_time);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all twelve fields whatever their flags. Unset integers show 0, and null strings or
  /// lists add nothing after their label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonIndexResponse(");
    __sb.Append("Status_saloon: ");
    __sb.Append(Status_saloon);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(",Available_mission_id: ");
    __sb.Append(Available_mission_id);
    __sb.Append(",Missions: ");
    // List does not override ToString, so a non-null list prints as its type name and its missions
    // are not expanded.
    __sb.Append(Missions);
    __sb.Append(",Cleared_mission_count: ");
    __sb.Append(Cleared_mission_count);
    __sb.Append(",Mission_count_max: ");
    __sb.Append(Mission_count_max);
    __sb.Append(",Mileage: ");
    __sb.Append(Mileage);
    __sb.Append(",Mileage_max: ");
    __sb.Append(Mileage_max);
    __sb.Append(",Mileage_rewards: ");
    __sb.Append(Mileage_rewards);
    __sb.Append(",Event_start_time: ");
    __sb.Append(Event_start_time);
    __sb.Append(",Remain_time: ");
    __sb.Append(Remain_time);
    __sb.Append(",Next_schedule_remain_time: ");
    __sb.Append(Next_schedule_remain_time);
    __sb.Append(")");
    return __sb.ToString();
  }

}
