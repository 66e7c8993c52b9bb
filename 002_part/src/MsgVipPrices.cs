/*
 * Holds two optional MsgVipPurchaseInfo values, Ap and Morale, and moves them to and from LitJson
 * data and the Thrift protocol. Each setter raises the matching __isset flag. Write emits a member
 * only when it is non-null and flagged, so a member that was assigned null or never assigned is
 * left out. Both Read methods create a fresh MsgVipPurchaseInfo for each member they find and pass
 * the nested data to that object's own Read. Members absent from the input keep whatever value
 * they had before the call.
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
public class MsgVipPrices : TBase
{
  private MsgVipPurchaseInfo _ap;
  private MsgVipPurchaseInfo _morale;

  public MsgVipPrices() {
  }

  public MsgVipPurchaseInfo Ap
  {
    get
    {
      return _ap;
    }
    set
    {
      __isset.ap = true;
      this._ap = value;
    }
  }

  public MsgVipPurchaseInfo Morale
  {
    get
    {
      return _morale;
    }
    set
    {
      __isset.morale = true;
      this._morale = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool ap;
    public bool morale;
  }

  /// <summary>
  /// use_schema picks the key style: field IDs written as strings ("1", "2") when true, member
  /// names ("ap", "morale") when false. JSON written in one style has to be read back with the same
  /// flag, and the flag is passed down to the nested reads.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_ap = null;
    if (use_schema) {
      key_ap = "1";
    }else {
      key_ap = "ap";
    }
    if (_value[key_ap] != null) {
      this.__isset.ap = true;
      Ap = new MsgVipPurchaseInfo();
      Ap.Read(_value[key_ap], use_schema);
    }
    string key_morale = null;
    if (use_schema) {
      key_morale = "2";
    }else {
      key_morale = "morale";
    }
    if (_value[key_morale] != null) {
      this.__isset.morale = true;
      Morale = new MsgVipPurchaseInfo();
      Morale.Read(_value[key_morale], use_schema);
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
      // A known ID whose wire type is not Struct is skipped rather than read, and so are IDs other
      // than 1 and 2, so extra fields in the stream do not stop parsing.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Ap = new MsgVipPurchaseInfo();
            Ap.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Morale = new MsgVipPurchaseInfo();
            Morale.Read(iprot);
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
    TStruct struc = new TStruct("MsgVipPrices");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Ap != null && __isset.ap) {
      field.Name = "ap";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Ap.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Morale != null && __isset.morale) {
      field.Name = "morale";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Morale.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgVipPrices(");
    __sb.Append("Ap: ");
    __sb.Append(Ap);
    __sb.Append(",Morale: ");
    __sb.Append(Morale);
    __sb.Append(")");
    return __sb.ToString();
  }

}
