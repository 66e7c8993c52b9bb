/*
 * Carries a user's account summary: the linked login accounts, the social entries, the user id and
 * two agreement flags, one for terms and one for ads. It reads itself from a LitJson tree or from
 * a Thrift protocol and writes itself back to Thrift. Each list element is handed to that
 * element's own Read or Write, on MsgAccount or MsgSocial. Setters raise __isset flags, and Write
 * consults them to decide which of the five numbered fields to send.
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
  public class MsgAccountInfo : TBase
  {
    private List<MsgAccount> _accounts;
    private bool _ad_agree;
    private List<MsgSocial> _socials;
    private bool _terms_agree;
    private string _user_id;

    public MsgAccountInfo() {
    }

    public List<MsgAccount> Accounts
    {
      get
      {
        return _accounts;
      }
      set
      {
        __isset.accounts = true;
        this._accounts = value;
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

    public List<MsgSocial> Socials
    {
      get
      {
        return _socials;
      }
      set
      {
        __isset.socials = true;
        this._socials = value;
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

    public string User_id
    {
      get
      {
        return _user_id;
      }
      set
      {
        __isset.user_id = true;
        this._user_id = value;
      }
    }

    /// <summary>
    /// The bools have no null to mark absence, so their flag alone decides whether they are
    /// written. The reference fields also need a non-null value.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool accounts;
      public bool ad_agree;
      public bool socials;
      public bool terms_agree;
      public bool user_id;
    }

    public void Read (JsonData _value)
    {
      // A list present in the JSON replaces any earlier list with a fresh one, filled in document
      // order. Each element is built by MsgAccount.Read on its own sub-tree.
      if (_value["accounts"] != null) {
        this.__isset.accounts = true;
        Accounts = new List<MsgAccount>();
        JsonData _list1 = _value["accounts"];
        for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
          MsgAccount _elem3;
          _elem3 = new MsgAccount();
          _elem3.Read(_list1[_i2]);
          Accounts.Add(_elem3);
        }
      }
      if (_value["ad_agree"] != null) {
        this.__isset.ad_agree = true;
        // Once the key is present the flag is up, so a false read here is still written out later
        // as an explicit false.
        Ad_agree = (bool)_value["ad_agree"];
      }
      if (_value["socials"] != null) {
        this.__isset.socials = true;
        Socials = new List<MsgSocial>();
        JsonData _list4 = _value["socials"];
        for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
          MsgSocial _elem6;
          _elem6 = new MsgSocial();
          _elem6.Read(_list4[_i5]);
          Socials.Add(_elem6);
        }
      }
      if (_value["terms_agree"] != null) {
        this.__isset.terms_agree = true;
        Terms_agree = (bool)_value["terms_agree"];
      }
      if (_value["user_id"] != null) {
        this.__isset.user_id = true;
        User_id = (string)_value["user_id"];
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
            // Only a field of wire type List takes this branch. The count comes from the list
            // header, and each element is read as a nested struct by MsgAccount.Read on the same
            // protocol, so that read must consume exactly one struct.
            if (field.Type == TType.List) {
              {
                Accounts = new List<MsgAccount>();
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  MsgAccount _elem9;
                  _elem9 = new MsgAccount();
                  _elem9.Read(iprot);
                  Accounts.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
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
            if (field.Type == TType.List) {
              {
                // Socials follows the same pattern as Accounts, with each element read by
                // MsgSocial.Read.
                Socials = new List<MsgSocial>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  MsgSocial _elem12;
                  _elem12 = new MsgSocial();
                  _elem12.Read(iprot);
                  Socials.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.Bool) {
              Terms_agree = iprot.ReadBool();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.String) {
              User_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids beyond 5 are skipped, so a struct with extra fields still reads.
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAccountInfo");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Accounts != null && __isset.accounts) {
        field.Name = "accounts";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements and the current count. The loop must write
          // exactly that many items, so the list must not change while it is written.
          oprot.WriteListBegin(new TList(TType.Struct, Accounts.Count));
          foreach (MsgAccount _iter13 in Accounts)
          {
            _iter13.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Only the flag guards the bool, so Ad_agree goes out even when false, as long as it was
      // assigned or read.
      if (__isset.ad_agree) {
        field.Name = "ad_agree";
        field.Type = TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Ad_agree);
        oprot.WriteFieldEnd();
      }
      if (Socials != null && __isset.socials) {
        field.Name = "socials";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.Struct, Socials.Count));
          foreach (MsgSocial _iter14 in Socials)
          {
            _iter14.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.terms_agree) {
        field.Name = "terms_agree";
        field.Type = TType.Bool;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Terms_agree);
        oprot.WriteFieldEnd();
      }
      if (User_id != null && __isset.user_id) {
        field.Name = "user_id";
        field.Type = TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(User_id);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists are appended through their own ToString, which for List gives the type name rather
    /// than the items. Null strings and lists add nothing after their label.
    /// </summary>
    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAccountInfo(");
      __sb.Append("Accounts: ");
      __sb.Append(Accounts);
      __sb.Append(",Ad_agree: ");
      __sb.Append(Ad_agree);
      __sb.Append(",Socials: ");
      __sb.Append(Socials);
      __sb.Append(",Terms_agree: ");
      __sb.Append(Terms_agree);
      __sb.Append(",User_id: ");
      __sb.Append(User_id);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
