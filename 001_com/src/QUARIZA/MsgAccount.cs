/*
 * Holds one linked login account as two strings: the provider type and the user id at that
 * provider. It reads itself from JSON or from Thrift, and writes itself back to Thrift. Each
 * property setter raises the matching __isset flag, so any value assigned counts as present,
 * whether set by hand or by a Read method. Write sends only fields that are both set and non-null,
 * so an object fresh from the constructor writes an empty struct.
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
  public class MsgAccount : TBase
  {
    private string _type_provider;
    private string _provider_user_id;

    public MsgAccount() {
    }

    public string Type_provider
    {
      get
      {
        return _type_provider;
      }
      set
      {
        __isset.type_provider = true;
        this._type_provider = value;
      }
    }

    public string Provider_user_id
    {
      get
      {
        return _provider_user_id;
      }
      set
      {
        __isset.provider_user_id = true;
        this._provider_user_id = value;
      }
    }

    /// <summary>
    /// One flag per field, raised by the setters. Write checks it together with a non-null value,
    /// so a field assigned null is marked set but still left out.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool type_provider;
      public bool provider_user_id;
    }

    /// <summary>
    /// Fills only the keys whose value is not null; the others keep what they held, so reading into
    /// a used object merges into it.
    /// </summary>
    public void Read (JsonData _value)
    {
      if (_value["type_provider"] != null) {
        this.__isset.type_provider = true;
        Type_provider = (string)_value["type_provider"];
      }
      if (_value["provider_user_id"] != null) {
        this.__isset.provider_user_id = true;
        Provider_user_id = (string)_value["provider_user_id"];
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // Fields come until a Stop marker, in any order. An id other than 1 or 2, or a field of
        // the wrong wire type, is skipped whole, so it does not derail the rest of the read.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Type_provider = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Provider_user_id = iprot.ReadString();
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
      TStruct struc = new TStruct("MsgAccount");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Type_provider != null && __isset.type_provider) {
        field.Name = "type_provider";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_provider);
        oprot.WriteFieldEnd();
      }
      if (Provider_user_id != null && __isset.provider_user_id) {
        field.Name = "provider_user_id";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Provider_user_id);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field list that Read loops over.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAccount(");
      __sb.Append("Type_provider: ");
      __sb.Append(Type_provider);
      __sb.Append(",Provider_user_id: ");
      __sb.Append(Provider_user_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
