/*
 * Holds the result of a harvest: an integer amount plus nested lord and production records. It
 * converts them between LitJson trees, Thrift streams and a readable string. Both readers assign
 * through the property setters, which raise the __isset flags, so whatever was read is what Write
 * will emit. Nested records are created fresh and filled by their own Read, with the same
 * use_schema choice passed down, and Write hands them to their own Write. A Thrift stream that
 * omits a field leaves that property and its flag unchanged.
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
public class MsgBuildingHarvestResponse : TBase
{
  private int _amount;
  private MsgLord _lord;
  private MsgProduction _production;

  public MsgBuildingHarvestResponse() {
  }

  public int Amount
  {
    get
    {
      return _amount;
    }
    set
    {
      __isset.amount = true;
      this._amount = value;
    }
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

  public MsgProduction Production
  {
    get
    {
      return _production;
    }
    set
    {
      __isset.production = true;
      this._production = value;
    }
  }

  /// <summary>
  /// Amount is a value type, so Write checks only its flag. An Amount that was never assigned reads
  /// as 0 and is not sent, while an explicit 0 is sent.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool amount;
    public bool lord;
    public bool production;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_amount = null;
    // Under use_schema the keys "1", "2" and "3" match the Thrift field IDs used by
    // Read(TProtocol) and Write.
    if (use_schema) {
      key_amount = "1";
    }else {
      key_amount = "amount";
    }
    if (_value[key_amount] != null) {
      this.__isset.amount = true;
      Amount = (int)_value[key_amount];
    }
    string key_lord = null;
    if (use_schema) {
      key_lord = "2";
    }else {
      key_lord = "lord";
    }
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      // The nested lord is read with the same use_schema value, so the whole JSON tree has to use
      // one key style.
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_production = null;
    if (use_schema) {
      key_production = "3";
    }else {
      key_production = "production";
    }
    if (_value[key_production] != null) {
      this.__isset.production = true;
      Production = new MsgProduction();
      Production.Read(_value[key_production], use_schema);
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
          // Each case checks the wire type as well as the ID. An amount sent with any type other
          // than I32 is skipped, leaving Amount and its flag untouched.
          if (field.Type == TType.I32) {
            Amount = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // A new MsgLord replaces any existing one before reading, so the nested object never
            // mixes old and new values.
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Production = new MsgProduction();
            Production.Read(iprot);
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
    TStruct struc = new TStruct("MsgBuildingHarvestResponse");
    oprot.WriteStructBegin(struc);
    // A single TField is reused for every field, and each block overwrites Name, Type and ID
    // before calling WriteFieldBegin.
    TField field = new TField();
    if (__isset.amount) {
      field.Name = "amount";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Amount);
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Production != null && __isset.production) {
      field.Name = "production";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Production.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBuildingHarvestResponse(");
    __sb.Append("Amount: ");
    // Nested objects print through their own ToString. A null one appends nothing after its label.
    __sb.Append(Amount);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Production: ");
    __sb.Append(Production);
    __sb.Append(")");
    return __sb.ToString();
  }

}
