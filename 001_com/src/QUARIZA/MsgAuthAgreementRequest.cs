/*
 * Holds a string access_token and the booleans ad_agree and terms_agree as a Thrift struct that
 * can be filled from a LitJson tree or a Thrift protocol and written back to a protocol. Every
 * property setter raises the matching __isset flag, and Write checks those flags to decide which
 * fields go on the wire, so a field travels only if something assigned it. Both Read overloads
 * assign through the properties, so reading also marks fields present. Neither overload clears
 * earlier values, so a reused instance merges new input over old.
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
  public class MsgAuthAgreementRequest : TBase
  {
    private string _access_token;
    private bool _ad_agree;
    private bool _terms_agree;

    public MsgAuthAgreementRequest() {
    }

    public string Access_token
    {
      get
      {
        return _access_token;
      }
      set
      {
        __isset.access_token = true;
        this._access_token = value;
      }
    }

    public bool Ad_agree
    {
      get
      {
        return _ad_agree;
      }
      set
      {
        __isset.ad_agree = true;
        this._ad_agree = value;
      }
    }

    public bool Terms_agree
    {
      get
      {
        return _terms_agree;
      }
      set
      {
        __isset.terms_agree = true;
        this._terms_agree = value;
      }
    }

    /// <summary>
    /// Presence flags, one per field. A bool left at its default false can still be told apart from
    /// one that was assigned false, which is why Write checks these flags rather than the values.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool access_token;
      public bool ad_agree;
      public bool terms_agree;
    }

    public void Read (JsonData _value)
    {
      if (_value["access_token"] != null) {
        this.__isset.access_token = true;
        Access_token = (string)_value["access_token"];
      }
      if (_value["ad_agree"] != null) {
        this.__isset.ad_agree = true;
        Ad_agree = (bool)_value["ad_agree"];
      }
      if (_value["terms_agree"] != null) {
        this.__isset.terms_agree = true;
        Terms_agree = (bool)_value["terms_agree"];
      }
    }

    public void Read (TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        // A Stop-type header ends the struct. Dispatch is by ID, not position, so the loop accepts
        // fields in whatever order the sender wrote them.
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Access_token = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.Bool) {
              Ad_agree = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.Bool) {
              Terms_agree = iprot.ReadBool();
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
      TStruct struc = new TStruct("MsgAuthAgreementRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Null is excluded even when flagged, because assigning null through the setter still raises
      // the flag.
      if (Access_token != null && __isset.access_token) {
        field.Name = "access_token";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Access_token);
        oprot.WriteFieldEnd();
      }
      // Booleans cannot be null, so the flag alone decides. A fresh instance whose Ad_agree was
      // never assigned writes no field 2, even though the getter returns false.
      if (__isset.ad_agree) {
        field.Name = "ad_agree";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Ad_agree);
        oprot.WriteFieldEnd();
      }
      if (__isset.terms_agree) {
        field.Name = "terms_agree";
        field.Type = TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Terms_agree);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every value regardless of the flags. For example, token "t1", Ad_agree true and a
    /// never-set Terms_agree give MsgAuthAgreementRequest(Access_token: t1,Ad_agree:
    /// True,Terms_agree: False).
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthAgreementRequest(");
      __sb.Append("Access_token: ");
      __sb.Append(Access_token);
      __sb.Append(",Ad_agree: ");
      __sb.Append(Ad_agree);
      __sb.Append(",Terms_agree: ");
      __sb.Append(Terms_agree);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
