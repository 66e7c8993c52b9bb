using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroCommentResponse : TBase
{
  private int _comments;

  public MsgHeroCommentResponse() {
  }

  public int Comments
  {
    get
    {
      return _comments;
    }
    set
    {
      __isset.comments = true;
      this._comments = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool comments;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_comments = null;
    if (use_schema) {
      key_comments = "1";
    }else {
      key_comments = "comments";
    }
    if (_value[key_comments] != null) {
      this.__isset.comments = true;
      Comments = (int)_value[key_comments];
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
          if (field.Type == TType.I32) {
            Comments = iprot.ReadI32();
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
    TStruct struc = new TStruct("MsgHeroCommentResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.comments) {
      field.Name = "comments";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Comments);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroCommentResponse(");
    __sb.Append("Comments: ");
    __sb.Append(Comments);
    __sb.Append(")");
    return __sb.ToString();
  }

}
