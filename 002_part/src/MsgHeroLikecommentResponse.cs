/*
 * Wraps one optional nested MsgHeroComment and converts it between objects, LitJson trees and
 * Thrift streams. The comment's own fields are handled by MsgHeroComment's Read and Write.
 * Presence is tracked in __isset by the setter, and Write sends field 1 only when the comment is
 * flagged and non-null.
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
public class MsgHeroLikecommentResponse : TBase
{
  private MsgHeroComment _comment;

  public MsgHeroLikecommentResponse() {
  }

  public MsgHeroComment Comment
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
    public bool comment;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_comment = null;
    if (use_schema) {
      key_comment = "1";
    }else {
      key_comment = "comment";
    }
    if (_value[key_comment] != null) {
      this.__isset.comment = true;
      // A fresh MsgHeroComment is created before reading, so no values from a previous comment
      // carry over; use_schema is passed down so nested keys follow the same mode.
      Comment = new MsgHeroComment();
      Comment.Read(_value[key_comment], use_schema);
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
          // Only a struct-typed field 1 is read; any other type or id is skipped to keep the
          // stream aligned.
          if (field.Type == TType.Struct) {
            Comment = new MsgHeroComment();
            Comment.Read(iprot);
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
    TStruct struc = new TStruct("MsgHeroLikecommentResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Comment != null && __isset.comment) {
      field.Name = "comment";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Comment.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Append(object) calls the comment's ToString, and a null comment adds nothing after the label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroLikecommentResponse(");
    __sb.Append("Comment: ");
    __sb.Append(Comment);
    __sb.Append(")");
    return __sb.ToString();
  }

}
