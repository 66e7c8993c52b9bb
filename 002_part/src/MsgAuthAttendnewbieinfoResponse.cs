/*
 * Carries the reply for the newbie attendance info as a Thrift struct with five optional fields,
 * and moves it to and from LitJson data or a Thrift protocol stream. Each property setter records
 * in `__isset` that its field was assigned. Both `Read` overloads fill fields through those flags,
 * either directly or through the setters. `Write` emits only fields whose flag is on. So a value
 * that was never set or read is left off the wire, while an explicit default such as 0 or false is
 * still sent.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[System.Serializable]
  public class MsgAuthAttendnewbieinfoResponse : TBase
  {
    private List<MsgEventReward> _rewards;
    private int _attended_count;
    private bool _can_get_reward;
    private string _event_title;
    private int _attend_resets_in;

    // Determines whether a nullable member was set.
    [Serializable]
    public struct Isset {
      public bool rewards;
      public bool attended_count;
      public bool can_get_reward;
      public bool event_title;
      public bool attend_resets_in;
    }

    /// <summary>
    /// Starts with every flag false, since a struct field defaults to all-false. Flags are only
    /// ever raised here, never cleared, so reusing an instance keeps earlier flags alive.
    /// </summary>
    public Isset __isset;

    public MsgAuthAttendnewbieinfoResponse() {
    }

    public List<MsgEventReward> Rewards {
      get {
        return _rewards;
      }
      // Raises the flag even when value is null. `Write` still omits a null list, because it also
      // checks for null.
      set {
        __isset.rewards = true;
        this._rewards = value;
      }
    }

    public int Attended_count {
      get {
        return _attended_count;
      }
      // A flag set here means `Write` sends the value even if it is 0. For example, assigning
      // `Attended_count = 0` emits an I32 field 2 holding 0, while never assigning it emits
      // nothing.
      set {
        __isset.attended_count = true;
        this._attended_count = value;
      }
    }

    public bool Can_get_reward {
      get {
        return _can_get_reward;
      }
      set {
        __isset.can_get_reward = true;
        this._can_get_reward = value;
      }
    }

    public string Event_title {
      get {
        return _event_title;
      }
      set {
        __isset.event_title = true;
        this._event_title = value;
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

    /// <summary>
    /// Each field is looked up under its numeric field id when `use_schema` is true, or under its
    /// snake_case name otherwise. Nested rewards are read with the same mode, so both sides must
    /// agree on one key style for the whole tree.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema) {
      string key = null;
 
      if (use_schema) {
        key = "1";
      } else {
        key = "rewards";
      }
      // Only a non-null lookup result touches the field and its flag. Otherwise any value already
      // held by this instance stays as it was.
      if (_v_a_l_u_e[key] != null) {
        __isset.rewards = true;
        // Replaces rather than appends to any earlier list. An empty JSON array yields an empty,
        // flagged list.
        this._rewards = new List<MsgEventReward>();
        JsonData _list = _v_a_l_u_e[key];
        for (int i = 0; i < _list.Count; i++) {
          MsgEventReward _elem;        _elem = new MsgEventReward();
          _elem.Read(_list[i], use_schema);
          this._rewards.Add(_elem);
        }
      }
      if (use_schema) {
        key = "2";
      } else {
        key = "attended_count";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.attended_count = true;
        // Uses the explicit `JsonData` conversion, so the stored JSON value must already hold the
        // matching type.
        this._attended_count = (int)_v_a_l_u_e[key];
      }
      if (use_schema) {
        key = "3";
      } else {
        key = "can_get_reward";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.can_get_reward = true;
        this._can_get_reward = (bool)_v_a_l_u_e[key];
      }
      if (use_schema) {
        key = "4";
      } else {
        key = "event_title";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.event_title = true;
        this._event_title = (string)_v_a_l_u_e[key];
      }
      if (use_schema) {
        key = "5";
      } else {
        key = "attend_resets_in";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.attend_resets_in = true;
        this._attend_resets_in = (int)_v_a_l_u_e[key];
      }
    }

    /// <summary>
    /// Reads fields in whatever order the stream gives until the Stop marker. Fields go through the
    /// setters, so each one read also raises its flag; fields absent from the stream keep their
    /// prior values.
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
            // A field whose id matches but whose wire type differs is skipped rather than read, so
            // the property keeps its earlier value.
            if (field.Type == TType.List) {
              {
                Rewards = new List<MsgEventReward>();
                TList _list32 = iprot.ReadListBegin();
                for( int _i33 = 0; _i33 < _list32.Count; ++_i33)
                {
                  MsgEventReward _elem34 = new MsgEventReward();
                  _elem34 = new MsgEventReward();
                  _elem34.Read(iprot);
                  Rewards.Add(_elem34);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Attended_count = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              Can_get_reward = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.String) {
              Event_title = iprot.ReadString();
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
          // Unknown field ids are consumed and dropped, which keeps the stream aligned for the
          // next field header.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Field ids and types here must match the cases in `Read(TProtocol)`. The single `TField` is
    /// reused and overwritten before each field is written.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthAttendnewbieinfoResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // The list and string fields need both a non-null value and a raised flag. The value fields
      // need only the flag.
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (MsgEventReward _iter35 in Rewards)
          {
            _iter35.Write(oprot);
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
      if (__isset.can_get_reward) {
        field.Name = "can_get_reward";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Can_get_reward);
        oprot.WriteFieldEnd();
      }
      if (Event_title != null && __isset.event_title) {
        field.Name = "event_title";
        field.Type = TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Event_title);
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
      // The Stop marker is what ends the read loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// `Rewards` is appended through `List.ToString`, which gives the list's type name rather than
    /// its items. A null `Event_title` appends nothing after its label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthAttendnewbieinfoResponse(");
      __sb.Append("Rewards: ");
      __sb.Append(Rewards);
      __sb.Append(",Attended_count: ");
      __sb.Append(Attended_count);
      __sb.Append(",Can_get_reward: ");
      __sb.Append(Can_get_reward);
      __sb.Append(",Event_title: ");
      __sb.Append(Event_title);
      __sb.Append(",Attend_resets_in: ");
      __sb.Append(Attend_resets_in);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
