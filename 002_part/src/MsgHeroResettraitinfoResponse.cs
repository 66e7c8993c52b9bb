/*
 * Carries an optional integer, Need_rune, as Thrift i32 field 1 or as a LitJson value. Because an
 * int cannot be null, presence rests entirely on __isset.need_rune. The setter raises that flag,
 * both Read overloads set the value through the setter, and Write sends the field whenever the
 * flag is up.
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
public class MsgHeroResettraitinfoResponse : TBase
{
  /// <summary>
  /// Defaults to 0 until assigned, so an unset value and an explicit 0 look the same through the
  /// getter.
  /// </summary>
  private int _need_rune;

  public MsgHeroResettraitinfoResponse() {
  }

  public int Need_rune
  {
    get
    {
      return _need_rune;
    }
    set
    {
      __isset.need_rune = true;
      this._need_rune = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool need_rune;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_need_rune = null;
    if (use_schema) {
      key_need_rune = "1";
    }else {
      key_need_rune = "need_rune";
    }
    if (_value[key_need_rune] != null) {
      this.__isset.need_rune = true;
      Need_rune = (int)_value[key_need_rune];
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
          // A field 1 sent with any type other than I32 is skipped and leaves Need_rune unchanged.
          if (field.Type == TType.I32) {
            Need_rune = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgHeroResettraitinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting Need_rune to 0 still sends 0, while never setting it sends no field at all.
    if (__isset.need_rune) {
      field.Name = "need_rune";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_rune);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroResettraitinfoResponse(");
    __sb.Append("Need_rune: ");
    __sb.Append(Need_rune);
    __sb.Append(")");
    return __sb.ToString();
  }

}
