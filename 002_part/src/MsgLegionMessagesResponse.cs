/*
 * Holds a list of MsgLegionMessage entries and moves it between memory and two wire forms: a JSON
 * object read through LitJson, and a Thrift protocol stream read and written field by field. The
 * Messages setter raises __isset.messages, and Write checks that flag together with a null check,
 * so only a list that was assigned or read is emitted. Each element handles its own encoding
 * through its Read and Write methods.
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
public class MsgLegionMessagesResponse : TBase
{
  private List<MsgLegionMessage> _messages;

  public MsgLegionMessagesResponse() {
  }

  public List<MsgLegionMessage> Messages
  {
    get
    {
      return _messages;
    }
    set
    {
      __isset.messages = true;
      this._messages = value;
    }
  }

  /// <summary>
  /// Per-field presence flags; the struct defaults to all false, so a fresh instance writes no
  /// fields.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool messages;
  }

  /// <summary>
  /// With use_schema true the list is looked up under the field ID "1", otherwise under "messages".
  /// A present array replaces Messages with a new list. An empty array still marks the field as
  /// set, so Write then emits a zero-length list.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_messages = null;
    if (use_schema) {
      key_messages = "1";
    }else {
      key_messages = "messages";
    }
    if (_value[key_messages] != null) {
      this.__isset.messages = true;
      Messages = new List<MsgLegionMessage>();
      JsonData _list1 = _value[key_messages];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgLegionMessage _elem3;
        _elem3 = new MsgLegionMessage();
        _elem3.Read(_list1[_i2], use_schema);
        Messages.Add(_elem3);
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
      // Field 1 is accepted only as a list; a wrong type or an unknown ID is skipped, so the
      // stream stays aligned on the next field header.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Messages = new List<MsgLegionMessage>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgLegionMessage _elem6;
                _elem6 = new MsgLegionMessage();
                _elem6.Read(iprot);
                Messages.Add(_elem6);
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
    TStruct struc = new TStruct("MsgLegionMessagesResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Messages != null && __isset.messages) {
      field.Name = "messages";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Messages.Count));
        foreach (MsgLegionMessage _iter7 in Messages)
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
    StringBuilder __sb = new StringBuilder("MsgLegionMessagesResponse(");
    __sb.Append("Messages: ");
    __sb.Append(Messages);
    __sb.Append(")");
    return __sb.ToString();
  }

}
