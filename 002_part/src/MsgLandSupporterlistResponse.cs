/*
 * Holds an optional integer, Revenge_support_max, and an optional list of MsgSupporter, converting
 * them between an object, a JSON tree and a Thrift stream. Setters raise the per-field __isset
 * flags that Write consults. The integer is written whenever its flag is set, while the list also
 * needs a non-null value. Each MsgSupporter reads and writes its own body, and this class frames
 * those bodies inside a list.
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
public class MsgLandSupporterlistResponse : TBase
{
  /// <summary>
  /// Defaults to 0 until assigned. Without its __isset flag, a 0 here means the value was not
  /// received, rather than that a zero was received.
  /// </summary>
  private int _revenge_support_max;
  private List<MsgSupporter> _supporters;

  public MsgLandSupporterlistResponse() {
  }

  public int Revenge_support_max
  {
    get
    {
      return _revenge_support_max;
    }
    set
    {
      __isset.revenge_support_max = true;
      this._revenge_support_max = value;
    }
  }

  public List<MsgSupporter> Supporters
  {
    get
    {
      return _supporters;
    }
    set
    {
      __isset.supporters = true;
      this._supporters = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool revenge_support_max;
    public bool supporters;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_revenge_support_max = null;
    if (use_schema) {
      key_revenge_support_max = "1";
    }else {
      key_revenge_support_max = "revenge_support_max";
    }
    if (_value[key_revenge_support_max] != null) {
      this.__isset.revenge_support_max = true;
      // The int cast expects a JSON number at key "1" or "revenge_support_max", whichever
      // use_schema selects.
      Revenge_support_max = (int)_value[key_revenge_support_max];
    }
    string key_supporters = null;
    if (use_schema) {
      key_supporters = "2";
    }else {
      key_supporters = "supporters";
    }
    if (_value[key_supporters] != null) {
      this.__isset.supporters = true;
      // The supporter list is rebuilt from scratch in array order, one MsgSupporter per JSON
      // element.
      Supporters = new List<MsgSupporter>();
      JsonData _list1 = _value[key_supporters];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSupporter _elem3;
        _elem3 = new MsgSupporter();
        _elem3.Read(_list1[_i2], use_schema);
        Supporters.Add(_elem3);
      }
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
          // The integer is accepted only as I32. Any other type under ID 1 is skipped, and the
          // property keeps its old value.
          if (field.Type == TType.I32) {
            Revenge_support_max = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Supporters = new List<MsgSupporter>();
              TList _list4 = iprot.ReadListBegin();
              // The loop runs exactly the count from the list header, reading each element as a
              // MsgSupporter struct. A count of 0 yields an empty, non-null list.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgSupporter _elem6;
                _elem6 = new MsgSupporter();
                _elem6.Read(iprot);
                Supporters.Add(_elem6);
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
    TStruct struc = new TStruct("MsgLandSupporterlistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The integer is a value type, so there is no null check. Assigning 0 still sends field 1 with
    // value 0, because the setter raised the flag.
    if (__isset.revenge_support_max) {
      field.Name = "revenge_support_max";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Revenge_support_max);
      oprot.WriteFieldEnd();
    }
    if (Supporters != null && __isset.supporters) {
      field.Name = "supporters";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The count comes from Supporters.Count at write time. With four supporters the header
        // says four, and four struct bodies follow.
        oprot.WriteListBegin(new TList(TType.Struct, Supporters.Count));
        foreach (MsgSupporter _iter7 in Supporters)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandSupporterlistResponse(");
    __sb.Append("Revenge_support_max: ");
    __sb.Append(Revenge_support_max);
    __sb.Append(",Supporters: ");
    __sb.Append(Supporters);
    __sb.Append(")");
    return __sb.ToString();
  }

}
