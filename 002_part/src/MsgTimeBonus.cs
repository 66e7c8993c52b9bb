/*
 * Describes a timed bonus as a Thrift struct with four optional fields: an event name string, a
 * MsgStat stat bonus, a status-resist flag and an integer expires_in. Setters raise flags in
 * __isset, and Write emits only flagged fields, also skipping the string and the struct when they
 * are null. The two Read overloads fill fields from a Thrift protocol or from a LitJson tree keyed
 * by the ID strings "1" to "4" or by field names. Clone gives a shallow copy that shares the
 * MsgStat object with the original.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using JsonPlus = LitJson;

[Serializable]
public class MsgTimeBonus : TBase, ICloneable{
  private string _event_name;
  private MsgStat _stat_bonus;
  private bool _status_resist;
  private int _expires_in;

  /// <summary>
  /// All four flags start false. A bonus built with new and no assignments writes an empty struct.
  /// </summary>
  public Isset __isset;

  public MsgTimeBonus() {
  }

  public string Event_name {
    get {
      return _event_name;
    }
    set {
      __isset.event_name = true;
      this._event_name = value;
    }
  }

  public MsgStat Stat_bonus {
    get {
      return _stat_bonus;
    }
    set {
      __isset.stat_bonus = true;
      this._stat_bonus = value;
    }
  }

  public bool Status_resist {
    get {
      return _status_resist;
    }
    set {
      __isset.status_resist = true;
      this._status_resist = value;
    }
  }

  public int Expires_in {
    get {
      return _expires_in;
    }
    set {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }


  /// <summary>
  /// Example: with use_schema true, {"3": true, "4": 60} sets Status_resist to true and Expires_in
  /// to 60 and raises those two flags, while Event_name and Stat_bonus keep their current values.
  /// With use_schema false the same data would be keyed "status_resist" and "expires_in".
  /// </summary>
  public void Read (JsonPlus.JsonData _value, bool use_schema) {
    string tmp8 = null;
    if( use_schema) {
      tmp8 = "1";
    } else {
      tmp8 = "event_name";
    }
    if (_value[tmp8] != null) {
      __isset.event_name = true;
      this._event_name = (string)_value[tmp8];
    }
    string tmp10 = null;
    if( use_schema) {
      tmp10 = "2";
    } else {
      tmp10 = "stat_bonus";
    }
    if (_value[tmp10] != null) {
      __isset.stat_bonus = true;
      // The stat bonus is always a new MsgStat, so a bonus object held elsewhere is replaced, not
      // updated.
      this._stat_bonus = new MsgStat();
      this._stat_bonus.Read (_value[tmp10], use_schema);
    }
    string tmp12 = null;
    if( use_schema) {
      tmp12 = "3";
    } else {
      tmp12 = "status_resist";
    }
    if (_value[tmp12] != null) {
      __isset.status_resist = true;
      this._status_resist = (bool)_value[tmp12];
    }
    string tmp14 = null;
    if( use_schema) {
      tmp14 = "4";
    } else {
      tmp14 = "expires_in";
    }
    if (_value[tmp14] != null) {
      __isset.expires_in = true;
      this._expires_in = (int)_value[tmp14];
    }
  }

  /// <summary>
  /// Fields may arrive in any order. Field 1 is accepted only as String, 2 as Struct, 3 as Bool and
  /// 4 as I32; any other type for those IDs, and any other ID, is skipped so the stream stays
  /// aligned.
  /// </summary>
  public void Read (TProtocol iprot) {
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
            Event_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Stat_bonus = new MsgStat();
            Stat_bonus.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Bool) {
            Status_resist = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct ("MsgTimeBonus");
    oprot.WriteStructBegin (struc);
    TField field = new TField ();
    // An Event_name assigned null stays flagged but is left out; an empty string is still written.
    if (Event_name != null && __isset.event_name) {
      field.Name = "event_name";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin (field);
      oprot.WriteString (Event_name);
      oprot.WriteFieldEnd ();
    }
    if (Stat_bonus != null && __isset.stat_bonus) {
      field.Name = "stat_bonus";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin (field);
      Stat_bonus.Write (oprot);
      oprot.WriteFieldEnd ();
    }
    // Value fields need only their flag, so a Status_resist assigned false is written as false
    // rather than left out.
    if (__isset.status_resist) {
      field.Name = "status_resist";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin (field);
      oprot.WriteBool (Status_resist);
      oprot.WriteFieldEnd ();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin (field);
      oprot.WriteI32 (Expires_in);
      oprot.WriteFieldEnd ();
    }
    // Ends the struct so a reader's field loop stops here.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag. A null Event_name shows as nothing, while a null
  /// Stat_bonus shows as "&lt;null&gt;".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder ("MsgTimeBonus(");
    __sb.Append ("Event_name: ");
    __sb.Append (Event_name);
    __sb.Append (",Stat_bonus: ");
    __sb.Append (Stat_bonus== null ? "<null>" : Stat_bonus.ToString());
    __sb.Append (",Status_resist: ");
    __sb.Append (Status_resist);
    __sb.Append (",Expires_in: ");
    __sb.Append (Expires_in);
    __sb.Append (")");
    return __sb.ToString();
  }

  /// <summary>
  /// MemberwiseClone copies the fields and the __isset struct by value, but Stat_bonus still refers
  /// to the same MsgStat. Changing the clone's stat bonus in place therefore also changes the
  /// original's; assigning a new MsgStat to the clone does not.
  /// </summary>
  public object Clone ()
  {
    return MemberwiseClone ();
  }

  /// <summary>
  /// Copied by value in Clone, so flags changed on a clone do not affect the original.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool event_name;
    public bool stat_bonus;
    public bool status_resist;
    public bool expires_in;
  }
}
