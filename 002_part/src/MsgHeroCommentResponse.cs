/*
 * Wraps a single list of MsgHeroComment items and converts it between a LitJson tree, a Thrift
 * protocol stream and a debug string. Each element is handed to MsgHeroComment's own Read or
 * Write.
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
public class MsgHeroCommentResponse : TBase
{
  private List<MsgHeroComment> _comments;

  public MsgHeroCommentResponse() {
  }

  public List<MsgHeroComment> Comments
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

  /// <summary>
  /// Uses key "1" with use_schema and "comments" without, and passes the same use_schema to every
  /// element. Each call replaces Comments with a new list built in array order.
  /// </summary>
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
      Comments = new List<MsgHeroComment>();
      JsonData _list1 = _value[key_comments];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHeroComment _elem3;
        _elem3 = new MsgHeroComment();
        _elem3.Read(_list1[_i2], use_schema);
        Comments.Add(_elem3);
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
              // Runs for the count in the list header and reads one whole MsgHeroComment struct
              // per item.
              Comments = new List<MsgHeroComment>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHeroComment _elem6;
                _elem6 = new MsgHeroComment();
                _elem6.Read(iprot);
                Comments.Add(_elem6);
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
    TStruct struc = new TStruct("MsgHeroCommentResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty but non-null list is still written as a present field with count 0, while a null
    // list is left out.
    if (Comments != null && __isset.comments) {
      field.Name = "comments";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Comments.Count));
        foreach (MsgHeroComment _iter7 in Comments)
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
  /// Comments prints through List's own ToString, not as its individual items.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroCommentResponse(");
    __sb.Append("Comments: ");
    __sb.Append(Comments);
    __sb.Append(")");
    return __sb.ToString();
  }

}
