#pragma warning disable 1591

using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;



#if !SILVERLIGHT
[Serializable]
#endif
public class MsgPrisonInfo : TBase, ICloneable
{
  private int _prisoner_count;
  private int _prisoner_max;

  public MsgPrisonInfo() {
  }

  public int Prisoner_count
  {
    get
    {
      return _prisoner_count;
    }
    set
    {
      __isset.prisoner_count = true;
      this._prisoner_count = value;
    }
  }

  public int Prisoner_max
  {
    get
    {
      return _prisoner_max;
    }
    set
    {
      __isset.prisoner_max = true;
      this._prisoner_max = value;
    }
  }


  public Isset __isset;
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public struct Isset {
    public bool prisoner_count;
    public bool prisoner_max;
  }


  public void Read (JsonData _value, bool use_schema)
  {
    string key_prisoner_count = null;
    if (use_schema) {
      key_prisoner_count = "1";
    }else {
      key_prisoner_count = "prisoner_count";
    }
    if (_value[key_prisoner_count] != null) {
      this.__isset.prisoner_count = true;
      Prisoner_count = (int)_value[key_prisoner_count];
    }
    string key_prisoner_max = null;
    if (use_schema) {
      key_prisoner_max = "2";
    }else {
      key_prisoner_max = "prisoner_max";
    }
    if (_value[key_prisoner_max] != null) {
      this.__isset.prisoner_max = true;
      Prisoner_max = (int)_value[key_prisoner_max];
    }
  }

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
          if (field.Type == TType.I32) {
            Prisoner_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Prisoner_max = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgPrisonInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.prisoner_count) {
      field.Name = "prisoner_count";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prisoner_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.prisoner_max) {
      field.Name = "prisoner_max";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Prisoner_max);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonInfo(");
    __sb.Append("Prisoner_count: ");
    __sb.Append(Prisoner_count);
    __sb.Append(",Prisoner_max: ");
    __sb.Append(Prisoner_max);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone()
  {
    return this.MemberwiseClone();
  }

}
