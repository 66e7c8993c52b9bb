/*
 * Carries three integer values (power, intel, lead) with per-field presence flags. It reads them
 * from LitJson data or a Thrift stream and writes them back. Write includes only the fields that
 * were assigned, either by a setter or by either Read.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgStat : TBase, ICloneable
{
  private int _power;
  private int _intel;
  private int _lead;

  /// <summary>
  /// Starts all false. Write checks these flags alone, because all three fields are integers and
  /// cannot be null.
  /// </summary>
  public Isset __isset;

  public MsgStat()
  {
  }

  public int Power
  {
    get
    {
      return _power;
    }
    set
    {
      // The flag is set even for 0, so an explicit zero is still written; Intel and Lead behave
      // the same.
      __isset.power = true;
      this._power = value;
    }
  }

  public int Intel
  {
    get
    {
      return _intel;
    }
    set
    {
      __isset.intel = true;
      this._intel = value;
    }
  }

  public int Lead
  {
    get
    {
      return _lead;
    }
    set
    {
      __isset.lead = true;
      this._lead = value;
    }
  }

  #region Thrift 2.2
  /// <summary>
  /// Keys are "1", "2", "3" when use_schema is true, otherwise "power", "intel", "lead". A key with
  /// a null value leaves that stat and its flag unchanged.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema)
  {
    string power_name;
    if ( use_schema) power_name = "1"; else power_name = "power";
    if (_value[power_name] != null)
    {
      __isset.power = true;
      this.Power = (int)_value[power_name];
    }
    string intel_name;
    if ( use_schema) intel_name = "2"; else intel_name = "intel";
    if (_value[intel_name] != null)
    {
      __isset.intel = true;
      this.Intel = (int)_value[intel_name];
    }
    string lead_name;
    if ( use_schema) lead_name = "3"; else lead_name = "lead";
    if (_value[lead_name] != null)
    {
      __isset.lead = true;
      this.Lead = (int)_value[lead_name];
    }
  }
  #endregion

  /// <summary>
  /// Reads I32 fields 1 to 3 until Stop. Mismatched types and unknown IDs are skipped, so the
  /// stream stays aligned.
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
          if (field.Type == TType.I32) {
            Power = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Intel = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Lead = iprot.ReadI32();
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
  /// Example: with only Power assigned, the output is field 1 followed directly by the field stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgStat");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.power) {
      field.Name = "power";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Power);
      oprot.WriteFieldEnd();
    }
    if (__isset.intel) {
      field.Name = "intel";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Intel);
      oprot.WriteFieldEnd();
    }
    if (__isset.lead) {
      field.Name = "lead";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lead);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgStat(");
    __sb.Append("Power: ");
    __sb.Append(Power);
    __sb.Append(",Intel: ");
    __sb.Append(Intel);
    __sb.Append(",Lead: ");
    __sb.Append(Lead);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Returns a copy with the three values and the Isset flags duplicated.
  /// </summary>
  public object Clone ()
  {
    return this.MemberwiseClone();
  }

  [Serializable]
  public struct Isset {
    public bool power;
    public bool intel;
    public bool lead;
  }
}
