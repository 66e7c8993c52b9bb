/*
 * Carries a list of MsgPrice entries and moves it between LitJson data and Thrift protocols. Each
 * element is created here and fills or emits itself through MsgPrice's own Read or Write.
 * __isset.prices is raised by the setter, and together with a null test it decides whether Write
 * emits the list as field 1.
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
public class MsgHeroSellinfoResponse : TBase
{
  private List<MsgPrice> _prices;

  public MsgHeroSellinfoResponse() {
  }

  public List<MsgPrice> Prices
  {
    get
    {
      return _prices;
    }
    set
    {
      // Any assignment raises the flag, including null.
      __isset.prices = true;
      this._prices = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool prices;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_prices = null;
    if (use_schema) {
      key_prices = "1";
    }else {
      key_prices = "prices";
    }
    // With use_schema the key is "1", otherwise "prices"; either way each array entry becomes one
    // MsgPrice.
    if (_value[key_prices] != null) {
      this.__isset.prices = true;
      Prices = new List<MsgPrice>();
      JsonData _list1 = _value[key_prices];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPrice _elem3;
        _elem3 = new MsgPrice();
        // The element reads with the same use_schema choice, so its nested keys follow the same
        // style.
        _elem3.Read(_list1[_i2], use_schema);
        Prices.Add(_elem3);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // The field loop runs until Stop. Only id 1 sent as a list is decoded; other fields are
    // skipped intact.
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
              Prices = new List<MsgPrice>();
              // The count from the list header bounds the loop, and each MsgPrice consumes exactly
              // one struct.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgPrice _elem6;
                _elem6 = new MsgPrice();
                _elem6.Read(iprot);
                Prices.Add(_elem6);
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
    TStruct struc = new TStruct("MsgHeroSellinfoResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty but non-null list is written with count 0; a null one is left out.
    if (Prices != null && __isset.prices) {
      field.Name = "prices";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prices.Count));
        foreach (MsgPrice _iter7 in Prices)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Closes the field sequence so Read(TProtocol) ends its loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSellinfoResponse(");
    __sb.Append("Prices: ");
    // Prints the list's type name, not the prices.
    __sb.Append(Prices);
    __sb.Append(")");
    return __sb.ToString();
  }

}
