/*
 * Holds the reply for claiming a newbie attendance reward as a Thrift struct with seven optional
 * fields: a reward list, a count, one nested `MsgReward`, an I32 and three booleans. Values enter
 * through property setters, a LitJson `Read` keyed by field id or by name, or a Thrift protocol
 * `Read`. Every path raises the matching flag in `__isset`. `Write` serializes in id order 1 to 7
 * and skips fields whose flag is off. It also skips the list and the nested reward when they are
 * null. Nested `MsgEventReward` and `MsgReward` values are read and written by calling their own
 * `Read` and `Write` on the same data or protocol.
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
  public class MsgAuthAttendnewbierewardResponse : TBase
  {
    private List<MsgEventReward> _rewards;
    private int _attended_count;
    private MsgReward _gained_reward;
    private bool _is_finished;
    private int _attend_resets_in;
    private bool _has_attend_reward;
    private bool _has_attend_event;

    // Determines whether a nullable member was set.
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

    /// <summary>
    /// Every flag begins false. Nothing in this class lowers a flag once it is raised, so a reused
    /// instance still reports fields set by an earlier read.
    /// </summary>
    public Isset __isset;

    public MsgAuthAttendnewbierewardResponse() {
    }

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
      // Assigning null still raises the flag. `Write` then leaves field 3 out anyway, because it
      // also requires a non-null reward.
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
      // The flag, not the value, decides whether field 6 is sent. Setting false explicitly sends a
      // Bool false, while leaving it untouched sends nothing.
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
    /// With `use_schema` true the keys are the field ids "1" to "7"; otherwise they are the
    /// snake_case field names. The same mode is passed down to each nested reward, so the whole
    /// JSON tree must use one key style.
    /// </summary>
    public void Read (JsonData _v_a_l_u_e, bool use_schema) {
      string key = null;
 
      if (use_schema) {
        key = "1";
      } else {
        key = "rewards";
      }
      // A null lookup result leaves both the field and its flag unchanged, so values read earlier
      // survive when a key carries no value.
      if (_v_a_l_u_e[key] != null) {
        __isset.rewards = true;
        // A fresh list replaces any existing one, and each array element becomes a new
        // `MsgEventReward` read in order. For example, a three-element array gives `Rewards.Count
        // == 3`.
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
        this._attended_count = (int)_v_a_l_u_e[key];
      }
      if (use_schema) {
        key = "3";
      } else {
        key = "gained_reward";
      }
      // The nested reward is always a new object filled by its own JSON `Read`. Any `MsgReward`
      // held before is dropped, not merged.
      if (_v_a_l_u_e[key] != null) {
        __isset.gained_reward = true;
        this._gained_reward = new MsgReward();
        this._gained_reward.Read(_v_a_l_u_e[key], use_schema);
      }
      if (use_schema) {
        key = "4";
      } else {
        key = "is_finished";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.is_finished = true;
        // Relies on the explicit `JsonData` to bool conversion, so the stored value must already
        // be a JSON boolean.
        this._is_finished = (bool)_v_a_l_u_e[key];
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
      if (use_schema) {
        key = "6";
      } else {
        key = "has_attend_reward";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.has_attend_reward = true;
        this._has_attend_reward = (bool)_v_a_l_u_e[key];
      }
      if (use_schema) {
        key = "7";
      } else {
        key = "has_attend_event";
      }
      if (_v_a_l_u_e[key] != null) {
        __isset.has_attend_event = true;
        this._has_attend_event = (bool)_v_a_l_u_e[key];
      }
    }

    /// <summary>
    /// Consumes one struct from the stream, looping over field headers until Stop. Assignments go
    /// through the properties, so each field read also raises its flag. Field order in the stream
    /// does not matter.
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
                // Assigning through the property raises the rewards flag before any element is
                // read.
                Rewards = new List<MsgEventReward>();
                TList _list0 = iprot.ReadListBegin();
                for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
                {
                  MsgEventReward _elem2 = new MsgEventReward();
                  _elem2 = new MsgEventReward();
                  _elem2.Read(iprot);
                  Rewards.Add(_elem2);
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
            // Field 3 is accepted only as a struct. A new `MsgReward` then reads its own nested
            // fields, and its own struct end, from the same protocol before this loop resumes.
            if (field.Type == TType.Struct) {
              Gained_reward = new MsgReward();
              Gained_reward.Read(iprot);
            } else { 
              // Skipping by the declared wire type consumes the whole mismatched value, including
              // nested containers, so the next `ReadFieldBegin` lands on a field header.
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
          // Ids outside 1 to 7 are skipped, which lets a sender with extra fields still be read.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Every field, whether read, skipped or unknown, is closed here before the next header is
        // read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ascending id order, writing a field only when its flag is raised. The list
    /// and the nested reward are also skipped when null. One `TField` instance is rewritten for
    /// each field.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthAttendnewbierewardResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Rewards != null && __isset.rewards) {
        field.Name = "rewards";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares the element type as struct with the current count. Each
          // element then writes its own struct body.
          oprot.WriteListBegin(new TList(TType.Struct, Rewards.Count));
          foreach (MsgEventReward _iter3 in Rewards)
          {
            _iter3.Write(oprot);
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
      // The nested reward writes its own struct begin, fields, stop and end inside this field's
      // begin and end.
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
      // Without this Stop marker, `Read(TProtocol)` on the other side would keep reading past the
      // struct.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Unlike `Rewards`, which prints through `List.ToString`, a null `Gained_reward` is shown as
    /// "&lt;null&gt;". Value fields print their current values whether or not their flags are set.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthAttendnewbierewardResponse(");
      __sb.Append("Rewards: ");
      __sb.Append(Rewards);
      __sb.Append(",Attended_count: ");
      __sb.Append(Attended_count);
      __sb.Append(",Gained_reward: ");
      __sb.Append((Gained_reward == null) ? "<null>" : Gained_reward.ToString());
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
