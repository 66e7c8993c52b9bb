/*
 * Carries a list of MsgChaosCubeWinner records as field 1. It is decoded from LitJson arrays or
 * Thrift lists and encoded back as a Thrift list of structs. Each element reads and writes itself
 * through its own Read and Write methods, so this class only handles the list framing and the
 * presence flag.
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
public class MsgItemChaoscubehistoryResponse : TBase
{
  private List<MsgChaosCubeWinner> _winners;

  public MsgItemChaoscubehistoryResponse() {
  }

  public List<MsgChaosCubeWinner> Winners
  {
    get
    {
      return _winners;
    }
    set
    {
      __isset.winners = true;
      this._winners = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool winners;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_winners = null;
    if (use_schema) {
      key_winners = "1";
    }else {
      key_winners = "winners";
    }
    if (_value[key_winners] != null) {
      this.__isset.winners = true;
      // The list is rebuilt from scratch. Each JSON element becomes a fresh MsgChaosCubeWinner
      // read with the same use_schema mode, so nested objects expect the same key style as this
      // one.
      Winners = new List<MsgChaosCubeWinner>();
      JsonData _list1 = _value[key_winners];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgChaosCubeWinner _elem3;
        _elem3 = new MsgChaosCubeWinner();
        _elem3.Read(_list1[_i2], use_schema);
        Winners.Add(_elem3);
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
          if (field.Type == TType.List) {
            {
              Winners = new List<MsgChaosCubeWinner>();
              TList _list4 = iprot.ReadListBegin();
              // The loop runs for the count in the list header. ReadListEnd has to come after
              // exactly that many element reads, or the following fields are misread.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgChaosCubeWinner _elem6;
                _elem6 = new MsgChaosCubeWinner();
                _elem6.Read(iprot);
                Winners.Add(_elem6);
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
    TStruct struc = new TStruct("MsgItemChaoscubehistoryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Winners != null && __isset.winners) {
      field.Name = "winners";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records the element type and the current count. For example, three winners
        // produce a header of (Struct, 3) followed by three nested struct encodings.
        oprot.WriteListBegin(new TList(TType.Struct, Winners.Count));
        foreach (MsgChaosCubeWinner _iter7 in Winners)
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
    StringBuilder __sb = new StringBuilder("MsgItemChaoscubehistoryResponse(");
    __sb.Append("Winners: ");
    // Appending a List prints its type name, not its elements, so this output does not show
    // individual winners.
    __sb.Append(Winners);
    __sb.Append(")");
    return __sb.ToString();
  }

}
