/*
 * Holds a chat entry made of four strings, a bool flag, an int timestamp field and a list of
 * MsgPair, and converts it to and from LitJson data and a Thrift protocol stream. Each setter
 * marks its field in __isset, and both Read methods assign through the setters. Write emits a
 * field only when it is flagged, and it also requires the strings and the list to be non-null.
 * Fields absent from the input keep their previous values.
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
public class MsgChat : TBase
{
  private string _type_chat;
  private string _from_user_id;
  private string _card_id;
  private string _message;
  private bool _is_leader;
  private int _created_at;
  private List<MsgPair> _pairs;

  public MsgChat() {
  }

  /// <summary>
  /// This setter flags the field even when value is null. Write still drops a null string, so that
  /// field does not appear in the output.
  /// </summary>
  public string Type_chat
  {
    get
    {
      return _type_chat;
    }
    set
    {
      __isset.type_chat = true;
      this._type_chat = value;
    }
  }

  public string From_user_id
  {
    get
    {
      return _from_user_id;
    }
    set
    {
      __isset.from_user_id = true;
      this._from_user_id = value;
    }
  }

  public string Card_id
  {
    get
    {
      return _card_id;
    }
    set
    {
      __isset.card_id = true;
      this._card_id = value;
    }
  }

  public string Message
  {
    get
    {
      return _message;
    }
    set
    {
      __isset.message = true;
      this._message = value;
    }
  }

  public bool Is_leader
  {
    get
    {
      return _is_leader;
    }
    set
    {
      __isset.is_leader = true;
      this._is_leader = value;
    }
  }

  public int Created_at
  {
    get
    {
      return _created_at;
    }
    set
    {
      __isset.created_at = true;
      this._created_at = value;
    }
  }

  public List<MsgPair> Pairs
  {
    get
    {
      return _pairs;
    }
    set
    {
      __isset.pairs = true;
      this._pairs = value;
    }
  }

  /// <summary>
  /// Has one flag per field, all false on a new instance. For Is_leader and Created_at, the flag
  /// alone decides whether Write emits the value.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_chat;
    public bool from_user_id;
    public bool card_id;
    public bool message;
    public bool is_leader;
    public bool created_at;
    public bool pairs;
  }

  /// <summary>
  /// Each key is either the field id as a string ("1" to "7") when use_schema is true, or the field
  /// name otherwise. For example, schema-mode {"4": "hi"} sets Message to "hi". Only non-null
  /// lookups assign a value.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_type_chat = null;
    if (use_schema) {
      key_type_chat = "1";
    }else {
      key_type_chat = "type_chat";
    }
    if (_value[key_type_chat] != null) {
      this.__isset.type_chat = true;
      Type_chat = (string)_value[key_type_chat];
    }
    string key_from_user_id = null;
    if (use_schema) {
      key_from_user_id = "2";
    }else {
      key_from_user_id = "from_user_id";
    }
    if (_value[key_from_user_id] != null) {
      this.__isset.from_user_id = true;
      From_user_id = (string)_value[key_from_user_id];
    }
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "3";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_message = null;
    if (use_schema) {
      key_message = "4";
    }else {
      key_message = "message";
    }
    if (_value[key_message] != null) {
      this.__isset.message = true;
      Message = (string)_value[key_message];
    }
    string key_is_leader = null;
    if (use_schema) {
      key_is_leader = "5";
    }else {
      key_is_leader = "is_leader";
    }
    if (_value[key_is_leader] != null) {
      this.__isset.is_leader = true;
      // The JSON value is cast straight to bool, so this field expects a JSON boolean.
      Is_leader = (bool)_value[key_is_leader];
    }
    string key_created_at = null;
    if (use_schema) {
      key_created_at = "6";
    }else {
      key_created_at = "created_at";
    }
    if (_value[key_created_at] != null) {
      this.__isset.created_at = true;
      Created_at = (int)_value[key_created_at];
    }
    string key_pairs = null;
    if (use_schema) {
      key_pairs = "7";
    }else {
      key_pairs = "pairs";
    }
    // A new list is built from the JSON array in order. Each MsgPair reads its own element with
    // the same use_schema setting.
    if (_value[key_pairs] != null) {
      this.__isset.pairs = true;
      Pairs = new List<MsgPair>();
      JsonData _list1 = _value[key_pairs];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPair _elem3;
        _elem3 = new MsgPair();
        _elem3.Read(_list1[_i2], use_schema);
        Pairs.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Reads fields until Stop. A field is assigned only when its id and its wire type both match
  /// (String for ids 1 to 4, Bool for 5, I32 for 6, List for 7); anything else is skipped.
  /// </summary>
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
          if (field.Type == TType.String) {
            Type_chat = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            From_user_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            Message = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Bool) {
            Is_leader = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Created_at = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              // The list is replaced, not extended. ReadListBegin supplies the element count, and
              // ReadListEnd must follow the last element to close the list.
              Pairs = new List<MsgPair>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgPair _elem6;
                _elem6 = new MsgPair();
                _elem6.Read(iprot);
                Pairs.Add(_elem6);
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

  /// <summary>
  /// Writes the flagged fields in id order, then the Stop marker. A default instance therefore
  /// writes only the struct wrapper and Stop.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgChat");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // A string field needs both a non-null value and its flag. A flagged null is dropped rather
    // than written.
    if (Type_chat != null && __isset.type_chat) {
      field.Name = "type_chat";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_chat);
      oprot.WriteFieldEnd();
    }
    if (From_user_id != null && __isset.from_user_id) {
      field.Name = "from_user_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(From_user_id);
      oprot.WriteFieldEnd();
    }
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Message != null && __isset.message) {
      field.Name = "message";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Message);
      oprot.WriteFieldEnd();
    }
    // Bool and int fields need only the flag. An explicitly set false or 0 is still written, so
    // the reader sees it as present.
    if (__isset.is_leader) {
      field.Name = "is_leader";
      field.Type = TType.Bool;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_leader);
      oprot.WriteFieldEnd();
    }
    if (__isset.created_at) {
      field.Name = "created_at";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Created_at);
      oprot.WriteFieldEnd();
    }
    if (Pairs != null && __isset.pairs) {
      field.Name = "pairs";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Pairs.Count));
        foreach (MsgPair _iter7 in Pairs)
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

  /// <summary>
  /// All fields print regardless of __isset. Null strings append nothing, and Pairs prints as the
  /// List type name, not its contents.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgChat(");
    __sb.Append("Type_chat: ");
    __sb.Append(Type_chat);
    __sb.Append(",From_user_id: ");
    __sb.Append(From_user_id);
    __sb.Append(",Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Message: ");
    __sb.Append(Message);
    __sb.Append(",Is_leader: ");
    __sb.Append(Is_leader);
    __sb.Append(",Created_at: ");
    __sb.Append(Created_at);
    __sb.Append(",Pairs: ");
    __sb.Append(Pairs);
    __sb.Append(")");
    return __sb.ToString();
  }

}
