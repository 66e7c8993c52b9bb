/*
 * Wraps one optional nested MsgFriend, added_friend, and passes it between LitJson data, Thrift
 * input and Thrift output. It does this by calling MsgFriend's Read and Write. That nesting
 * continues into MsgFriend's own MsgLegionMember, so one call converts the whole tree.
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
public class MsgFriendFollowResponse : TBase
{
  private MsgFriend _added_friend;

  public MsgFriendFollowResponse() {
  }

  public MsgFriend Added_friend
  {
    get
    {
      return _added_friend;
    }
    set
    {
      __isset.added_friend = true;
      this._added_friend = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool added_friend;
  }

  /// <summary>
  /// The key is "1" or "added_friend", depending on use_schema. A new MsgFriend is created each
  /// time the key is present, so any previous Added_friend is discarded, not merged.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_added_friend = null;
    if (use_schema) {
      key_added_friend = "1";
    }else {
      key_added_friend = "added_friend";
    }
    if (_value[key_added_friend] != null) {
      this.__isset.added_friend = true;
      Added_friend = new MsgFriend();
      Added_friend.Read(_value[key_added_friend], use_schema);
    }
  }

  /// <summary>
  /// A field 1 tagged Struct is read by MsgFriend.Read, which consumes input through the nested
  /// Stop marker; other types and ids are skipped.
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
          if (field.Type == TType.Struct) {
            Added_friend = new MsgFriend();
            Added_friend.Read(iprot);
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
    TStruct struc = new TStruct("MsgFriendFollowResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Writing is handed to the friend's own Write only when the friend is non-null and flagged.
    if (Added_friend != null && __isset.added_friend) {
      field.Name = "added_friend";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Added_friend.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgFriendFollowResponse(");
    __sb.Append("Added_friend: ");
    __sb.Append(Added_friend);
    __sb.Append(")");
    return __sb.ToString();
  }

}
