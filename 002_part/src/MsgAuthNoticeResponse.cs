/*
 * Carries an optional list of MsgNotice entries and converts it to and from Thrift protocol
 * streams and LitJson trees. Each reader builds a fresh list and fills it by handing every element
 * to MsgNotice's own Read, so decoding of the entries lives in that type. Write emits field 1 as a
 * list of structs whose length prefix is taken from Notices.Count before the elements are written.
 * Field presence depends on __isset.notices, which the property setter raises.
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
public class MsgAuthNoticeResponse : TBase
{
  private List<MsgNotice> _notices;

  public MsgAuthNoticeResponse() {
  }

  public List<MsgNotice> Notices
  {
    get
    {
      return _notices;
    }
    set
    {
      __isset.notices = true;
      this._notices = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool notices;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_notices = null;
    if (use_schema) {
      key_notices = "1";
    }else {
      key_notices = "notices";
    }
    if (_value[key_notices] != null) {
      this.__isset.notices = true;
      // A fresh list replaces any earlier one rather than appending to it, and a JSON array with
      // zero elements yields an empty list that is still marked present.
      Notices = new List<MsgNotice>();
      JsonData _list1 = _value[key_notices];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgNotice _elem3;
        _elem3 = new MsgNotice();
        _elem3.Read(_list1[_i2], use_schema);
        Notices.Add(_elem3);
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
              Notices = new List<MsgNotice>();
              // The loop relies on the count from the list header, reading exactly that many
              // elements before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgNotice _elem6;
                _elem6 = new MsgNotice();
                _elem6.Read(iprot);
                Notices.Add(_elem6);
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
    TStruct struc = new TStruct("MsgAuthNoticeResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Notices != null && __isset.notices) {
      field.Name = "notices";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header count must match the elements that follow, so Notices must not change between
        // reading Count and finishing the loop.
        oprot.WriteListBegin(new TList(TType.Struct, Notices.Count));
        foreach (MsgNotice _iter7 in Notices)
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
    StringBuilder __sb = new StringBuilder("MsgAuthNoticeResponse(");
    __sb.Append("Notices: ");
    __sb.Append(Notices);
    __sb.Append(")");
    return __sb.ToString();
  }

}
