/*
 * Pairs a MsgPortalSpot with a MsgPortalTradeShip as one response and moves both nested structs
 * through LitJson data and a Thrift protocol. Each Read builds a fresh child and passes it the
 * same use_schema flag or protocol. Write wraps each child's own Write inside a Struct field
 * header. Presence follows the Isset flags, as in the other messages.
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
public class MsgPortalTradeResponse : TBase
{
  private MsgPortalSpot _spot;
  private MsgPortalTradeShip _trade_ship;

  public MsgPortalTradeResponse() {
  }

  public MsgPortalSpot Spot
  {
    get
    {
      return _spot;
    }
    set
    {
      __isset.spot = true;
      this._spot = value;
    }
  }

  public MsgPortalTradeShip Trade_ship
  {
    get
    {
      return _trade_ship;
    }
    set
    {
      __isset.trade_ship = true;
      this._trade_ship = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool spot;
    public bool trade_ship;
  }

  /// <summary>
  /// A present key always yields a new child object that replaces any earlier one. The child reads
  /// its own keys under the same use_schema choice, so nested objects must use the same key style
  /// as the outer one.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_spot = null;
    if (use_schema) {
      key_spot = "1";
    }else {
      key_spot = "spot";
    }
    if (_value[key_spot] != null) {
      this.__isset.spot = true;
      Spot = new MsgPortalSpot();
      Spot.Read(_value[key_spot], use_schema);
    }
    string key_trade_ship = null;
    if (use_schema) {
      key_trade_ship = "2";
    }else {
      key_trade_ship = "trade_ship";
    }
    if (_value[key_trade_ship] != null) {
      this.__isset.trade_ship = true;
      Trade_ship = new MsgPortalTradeShip();
      Trade_ship.Read(_value[key_trade_ship], use_schema);
    }
  }

  /// <summary>
  /// A Struct field with ID 1 or 2 is read by the new child directly from iprot, and the child
  /// consumes the nested struct through its own Stop. Any other type under these IDs is skipped
  /// whole.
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
            Spot = new MsgPortalSpot();
            Spot.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Trade_ship = new MsgPortalTradeShip();
            Trade_ship.Read(iprot);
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

  /// <summary>
  /// Each child is written between this struct's field header and WriteFieldEnd. A child that is
  /// flagged but null is left out entirely.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgPortalTradeResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Spot != null && __isset.spot) {
      field.Name = "spot";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Spot.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Trade_ship != null && __isset.trade_ship) {
      field.Name = "trade_ship";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Trade_ship.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Children are rendered through their own ToString, so their text appears nested inside the
  /// parentheses. A null child adds nothing after its label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPortalTradeResponse(");
    __sb.Append("Spot: ");
    __sb.Append(Spot);
    __sb.Append(",Trade_ship: ");
    __sb.Append(Trade_ship);
    __sb.Append(")");
    return __sb.ToString();
  }

}
