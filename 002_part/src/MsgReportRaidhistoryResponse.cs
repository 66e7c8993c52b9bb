using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgReportRaidhistoryResponse : TBase
{
  private List<MsgRaidHistory> _histories;

  public MsgReportRaidhistoryResponse() {
  }

  public List<MsgRaidHistory> Histories
  {
    get
    {
      return _histories;
    }
    set
    {
      __isset.histories = true;
      this._histories = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool histories;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    // Key choice follows use_schema: "1" when true, "histories" when false.
    string key_histories = null;
    if (use_schema) {
      key_histories = "1";
    }else {
      key_histories = "histories";
    }
    if (_value[key_histories] != null) {
      this.__isset.histories = true;
      // A new list replaces any previous one and receives elements in JSON array order, each
      // parsed with the same use_schema setting.
      Histories = new List<MsgRaidHistory>();
      JsonData _list1 = _value[key_histories];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgRaidHistory _elem3;
        _elem3 = new MsgRaidHistory();
        _elem3.Read(_list1[_i2], use_schema);
        Histories.Add(_elem3);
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
              Histories = new List<MsgRaidHistory>();
              // The list header supplies the element count, and exactly that many MsgRaidHistory
              // structs are read before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgRaidHistory _elem6;
                _elem6 = new MsgRaidHistory();
                _elem6.Read(iprot);
                Histories.Add(_elem6);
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
    TStruct struc = new TStruct("MsgReportRaidhistoryResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Histories != null && __isset.histories) {
      field.Name = "histories";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header's count comes from Histories.Count, so the list must not change while it is
        // being written.
        oprot.WriteListBegin(new TList(TType.Struct, Histories.Count));
        foreach (MsgRaidHistory _iter7 in Histories)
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
    StringBuilder __sb = new StringBuilder("MsgReportRaidhistoryResponse(");
    __sb.Append("Histories: ");
    __sb.Append(Histories);
    __sb.Append(")");
    return __sb.ToString();
  }

}
