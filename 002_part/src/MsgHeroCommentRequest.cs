/*
 * Carries two strings, a card id and a comment text, and converts them between a LitJson tree, a
 * Thrift protocol stream and a debug string. Setters raise __isset flags, and Write sends a field
 * only when its flag is set and its value is not null.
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
public class MsgHeroCommentRequest : TBase
{
  private string _card_id;
  private string _comment;

  public MsgHeroCommentRequest() {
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

  public string Comment
  {
    get
    {
      return _comment;
    }
    set
    {
      __isset.comment = true;
      this._comment = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool card_id;
    public bool comment;
  }

  /// <summary>
  /// Looks up "1" and "2" when use_schema is true, else "card_id" and "comment". A lookup that
  /// yields null leaves the field as it was.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_card_id = null;
    if (use_schema) {
      key_card_id = "1";
    }else {
      key_card_id = "card_id";
    }
    if (_value[key_card_id] != null) {
      this.__isset.card_id = true;
      Card_id = (string)_value[key_card_id];
    }
    string key_comment = null;
    if (use_schema) {
      key_comment = "2";
    }else {
      key_comment = "comment";
    }
    if (_value[key_comment] != null) {
      this.__isset.comment = true;
      Comment = (string)_value[key_comment];
    }
  }

  /// <summary>
  /// Reads ids 1 and 2 as strings until the stop marker. Any other id, or either id with a
  /// non-string type, is skipped.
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
            Card_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Comment = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgHeroCommentRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting Card_id to null raises its flag but still keeps the field out of the stream, so the
    // receiver sees it as absent.
    if (Card_id != null && __isset.card_id) {
      field.Name = "card_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Card_id);
      oprot.WriteFieldEnd();
    }
    if (Comment != null && __isset.comment) {
      field.Name = "comment";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Comment);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints both fields regardless of flags, and a null value shows as nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroCommentRequest(");
    __sb.Append("Card_id: ");
    __sb.Append(Card_id);
    __sb.Append(",Comment: ");
    __sb.Append(Comment);
    __sb.Append(")");
    return __sb.ToString();
  }

}
