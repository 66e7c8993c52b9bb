/*
 * Holds a three-field message (a result type string, a linked user id string and a nested
 * MsgAccountInfo) and converts it to and from JSON, the Thrift field-tagged binary form and a
 * debug string. Every property setter raises the matching flag in __isset. Write emits a field
 * only when that flag is up and the value is non-null, so a field nobody assigned is left off the
 * wire. Both Read overloads fill the same properties through those setters, and neither clears a
 * field that the input lacks, so reusing an instance keeps earlier values.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace QUARIZA
{
  [Serializable]
  public class MsgAuthLinkResponse : TBase
  {
    /// <summary>
    /// Backing fields start as null; assign them only through the properties below so the __isset
    /// flags stay in step with the values.
    /// </summary>
    private string _type_result;
    private string _linked_user_id;
    private MsgAccountInfo _account_info;

    public MsgAuthLinkResponse() {
    }

    public string Type_result
    {
      get
      {
        return _type_result;
      }
      set
      {
        __isset.type_result = true;
        this._type_result = value;
      }
    }

    public string Linked_user_id
    {
      get
      {
        return _linked_user_id;
      }
      set
      {
        __isset.linked_user_id = true;
        this._linked_user_id = value;
      }
    }

    public MsgAccountInfo Account_info
    {
      get
      {
        return _account_info;
      }
      set
      {
        __isset.account_info = true;
        this._account_info = value;
      }
    }

    /// <summary>
    /// Presence flags, all false on construction. No code here sets one back to false, so assigning
    /// null still marks a field set, and Write then drops it through its null check.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type_result;
      public bool linked_user_id;
      public bool account_info;
    }

    public void Read (JsonData _value)
    {
      // Each key is read only when its entry is not null. The string cast uses LitJson's explicit
      // conversion, which throws if the entry holds another JSON type, and keys already copied
      // stay assigned.
      if (_value["type_result"] != null) {
        this.__isset.type_result = true;
        Type_result = (string)_value["type_result"];
      }
      if (_value["linked_user_id"] != null) {
        this.__isset.linked_user_id = true;
        Linked_user_id = (string)_value["linked_user_id"];
      }
      // A fresh MsgAccountInfo replaces any earlier one and parses the nested JSON object itself.
      if (_value["account_info"] != null) {
        this.__isset.account_info = true;
        Account_info = new MsgAccountInfo();
        Account_info.Read(_value["account_info"]);
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Loops over tagged fields until the Stop marker. For example, ID 2 with type String sets
      // Linked_user_id, while ID 2 with any other type, or an unknown ID such as 9, is skipped
      // whole so the stream stays aligned.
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
              Type_result = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Linked_user_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Struct) {
              Account_info = new MsgAccountInfo();
              Account_info.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, skipped ones included, to pair with ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthLinkResponse");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every emitted field; its name, type and ID are overwritten before
      // each WriteFieldBegin.
      TField field = new TField();
      if (Type_result != null && __isset.type_result) {
        field.Name = "type_result";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_result);
        oprot.WriteFieldEnd();
      }
      if (Linked_user_id != null && __isset.linked_user_id) {
        field.Name = "linked_user_id";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Linked_user_id);
        oprot.WriteFieldEnd();
      }
      if (Account_info != null && __isset.account_info) {
        field.Name = "account_info";
        field.Type = TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Account_info.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is written even when no field was emitted, so the reader's loop still
      // ends.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthLinkResponse(");
      __sb.Append("Type_result: ");
      __sb.Append(Type_result);
      __sb.Append(",Linked_user_id: ");
      __sb.Append(Linked_user_id);
      __sb.Append(",Account_info: ");
      // Appending the nested object calls its own ToString. A null string or object adds nothing,
      // which gives text such as "Account_info: )".
      __sb.Append(Account_info);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
