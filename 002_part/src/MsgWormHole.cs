/*
 * Holds three integer values for a Thrift struct and moves them to and from a Thrift protocol or
 * LitJson data. Each property setter marks its field in __isset, and Write emits only marked
 * fields, so an unset field is left out of the output rather than sent as 0. Reading from a
 * protocol fills fields by ID and passes through the setters, so every field read also becomes
 * marked. Clone returns a shallow copy, which also copies the Isset flags because Isset is a
 * struct.
 */
using System;
using System.Text;
using Thrift.Protocol;

[Serializable]
public class MsgWormHole : TBase, ICloneable
{
  private int _reduce_time;
  private int _expires_in;
  private int _time_limit;

  public int Reduce_time
  {
    get
    {
      return _reduce_time;
    }
    set
    {
      __isset.reduce_time = true;
      this._reduce_time = value;
    }
  }

  public int Expires_in
  {
    get
    {
      return _expires_in;
    }
    set
    {
      __isset.expires_in = true;
      this._expires_in = value;
    }
  }

  public int Time_limit
  {
    get
    {
      return _time_limit;
    }
    set
    {
      __isset.time_limit = true;
      this._time_limit = value;
    }
  }


  /// <summary>
  /// One flag per field, set by the property setters and by Read. Write checks these flags to
  /// decide which fields to send. The field is public, so a caller can clear a flag to leave that
  /// field out.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool reduce_time;
    public bool expires_in;
    public bool time_limit;
  }

  public MsgWormHole() {
  }

  /// <summary>
  /// When use_schema is true, the keys are the field IDs as strings ("1", "2", "3"); otherwise they
  /// are the field names. Only keys with a non-null value are applied. Other fields keep their
  /// current value and flag.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string __schema_reduce_time = null;
    if (use_schema)
      __schema_reduce_time = "1";
    else
      __schema_reduce_time = "reduce_time";
    if ((object)_v_a_l_u_e[__schema_reduce_time] != null)
    {
      __isset.reduce_time = true;
      Reduce_time = (int) _v_a_l_u_e[__schema_reduce_time];
    }
    string __schema_expires_in = null;
    if (use_schema)
      __schema_expires_in = "2";
    else
      __schema_expires_in = "expires_in";
    if ((object)_v_a_l_u_e[__schema_expires_in] != null)
    {
      __isset.expires_in = true;
      Expires_in = (int) _v_a_l_u_e[__schema_expires_in];
    }
    string __schema_time_limit = null;
    if (use_schema)
      __schema_time_limit = "3";
    else
      __schema_time_limit = "time_limit";
    if ((object)_v_a_l_u_e[__schema_time_limit] != null)
    {
      __isset.time_limit = true;
      Time_limit = (int) _v_a_l_u_e[__schema_time_limit];
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Fields are read until the Stop marker, so their order in the input does not matter. A
    // repeated ID keeps the last value read.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.I32) {
            Reduce_time = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Expires_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Time_limit = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs, like known IDs with a type other than I32, are skipped. This lets input
        // with extra fields still parse.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgWormHole");
    oprot.WriteStructBegin(struc);
    // This single TField is reused for every field. Each block sets its name, type and ID before
    // writing.
    TField field = new TField();
    if (__isset.reduce_time) {
      field.Name = "reduce_time";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Reduce_time);
      oprot.WriteFieldEnd();
    }
    if (__isset.expires_in) {
      field.Name = "expires_in";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Expires_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.time_limit) {
      field.Name = "time_limit";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Time_limit);
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the field loop in Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all three values whether they are set or not, so an unset field shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgWormHole(");
    __sb.Append("Reduce_time: ");
    __sb.Append(Reduce_time);
    __sb.Append(",Expires_in: ");
    __sb.Append(Expires_in);
    __sb.Append(",Time_limit: ");
    __sb.Append(Time_limit);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone() {
    return MemberwiseClone();
  }

}
