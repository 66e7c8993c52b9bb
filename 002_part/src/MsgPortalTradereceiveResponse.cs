/*
 * Carries a MsgLord and a MsgRewardGain as fields 1 and 2, read from JSON or a Thrift stream and
 * written back to a stream. Each nested value is handled by creating a fresh object and calling
 * its own Read, or by calling its Write. Setters flag each field in __isset, and Write emits a
 * field only when it is both flagged and non-null, in id order. Fields missing from the input keep
 * whatever value the instance already had, since neither Read clears them first.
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
public class MsgPortalTradereceiveResponse : TBase
{
  private MsgLord _lord;
  private MsgRewardGain _reward;

  public MsgPortalTradereceiveResponse() {
  }

  public MsgLord Lord
  {
    get
    {
      return _lord;
    }
    set
    {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public MsgRewardGain Reward
  {
    get
    {
      return _reward;
    }
    set
    {
      __isset.reward = true;
      this._reward = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool reward;
  }

  /// <summary>
  /// Each field gets a fresh nested object that then reads its own subtree with the same
  /// use_schema, so the key style (numeric ids versus names) must match at every depth.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_reward = null;
    if (use_schema) {
      key_reward = "2";
    }else {
      key_reward = "reward";
    }
    if (_value[key_reward] != null) {
      this.__isset.reward = true;
      Reward = new MsgRewardGain();
      Reward.Read(_value[key_reward], use_schema);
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
        // A struct is accepted only with the Struct wire type. A mismatched value is skipped
        // whole, so the stream stays aligned for the next field header.
        case 1:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Reward = new MsgRewardGain();
            Reward.Read(iprot);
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
    TStruct struc = new TStruct("MsgPortalTradereceiveResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for both fields, with Name, Type and ID overwritten before each
    // WriteFieldBegin.
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Reward != null && __isset.reward) {
      field.Name = "reward";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Reward.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested objects are appended through their own ToString, and a null one adds nothing after its
  /// label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTradereceiveResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Reward: ");
    __sb.Append(Reward);
    __sb.Append(")");
    return __sb.ToString();
  }

}
