/*
 * Wraps an optional list of MsgChat entries as field 1 and translates it between a LitJson tree
 * and a Thrift stream. Each reader allocates a new list and hands every element to MsgChat's
 * matching Read overload, with use_schema forwarded so nested objects use the same key style.
 * Write sends the list only when it is non-null and marked in __isset, as a Struct-typed list
 * header followed by each entry.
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
public class MsgChatTlrecentResponse : TBase
{
  private List<MsgChat> _payloads;

  public MsgChatTlrecentResponse() {
  }

  public List<MsgChat> Payloads
  {
    get
    {
      return _payloads;
    }
    set
    {
      __isset.payloads = true;
      this._payloads = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool payloads;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_payloads = null;
    if (use_schema) {
      key_payloads = "1";
    }else {
      key_payloads = "payloads";
    }
    // A null entry leaves Payloads and its flag as they were. Otherwise any previous list is
    // replaced, even by an empty one.
    if (_value[key_payloads] != null) {
      this.__isset.payloads = true;
      Payloads = new List<MsgChat>();
      JsonData _list1 = _value[key_payloads];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgChat _elem3;
        _elem3 = new MsgChat();
        _elem3.Read(_list1[_i2], use_schema);
        Payloads.Add(_elem3);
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
          // A field 1 that is not a list is skipped whole, so Payloads stays as it was.
          if (field.Type == TType.List) {
            {
              Payloads = new List<MsgChat>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgChat _elem6;
                _elem6 = new MsgChat();
                _elem6.Read(iprot);
                Payloads.Add(_elem6);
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
    TStruct struc = new TStruct("MsgChatTlrecentResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Payloads != null && __isset.payloads) {
      field.Name = "payloads";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The count written here must match the number of Write calls in the loop below, because a
        // reader relies on it to know where the list ends.
        oprot.WriteListBegin(new TList(TType.Struct, Payloads.Count));
        foreach (MsgChat _iter7 in Payloads)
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
    StringBuilder __sb = new StringBuilder("MsgChatTlrecentResponse(");
    __sb.Append("Payloads: ");
    __sb.Append(Payloads);
    __sb.Append(")");
    return __sb.ToString();
  }

}
