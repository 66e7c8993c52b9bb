/*
 * Holds a city guards ticket response: a list of MsgPrice structs under ID 1 and a MsgPickResult
 * under ID 2, each optional and tracked by a flag in __isset. The setters raise the flags, and
 * Write sends only fields that are flagged and non-null. The two Read overloads rebuild the fields
 * from a Thrift protocol or from a LitJson tree keyed by ID or by name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using JsonPlus = LitJson;

[Serializable]
public class MsgTicketCityguardsResponse : TBase {
  private List<MsgPrice> _prices;
  private MsgPickResult _pick_result;

  /// <summary>
  /// Both flags start false, so a response with neither property assigned writes only the struct
  /// framing and the Stop marker.
  /// </summary>
  public Isset __isset;

  public MsgTicketCityguardsResponse() {
  }

  public List<MsgPrice> Prices {
    get {
      return _prices;
    }
    set {
      __isset.prices = true;
      this._prices = value;
    }
  }

  public MsgPickResult Pick_result {
    get {
      return _pick_result;
    }
    set {
      __isset.pick_result = true;
      this._pick_result = value;
    }
  }


  /// <summary>
  /// The prices value must be a JSON array. Each element is read as a new MsgPrice with the same
  /// use_schema choice and appended in array order, replacing any earlier list. With use_schema
  /// true the keys are "1" and "2" instead of the names.
  /// </summary>
  public void Read (JsonPlus.JsonData _value, bool use_schema) {
    string tmp71 = null;
    if( use_schema) {
      tmp71 = "1";
    } else {
      tmp71 = "prices";
    }
    if (_value[tmp71] != null) {
      __isset.prices = true;
      {
        this._prices = new List<MsgPrice>();
        JsonPlus.JsonData list71 = _value[tmp71];
        for( int _i72 = 0; _i72 < list71.Count; ++_i72)
        {
          MsgPrice _elem73;
          _elem73 = new MsgPrice();
          _elem73.Read (list71[_i72], use_schema);
          this._prices.Add(_elem73);
        }
      }
    }
    string tmp75 = null;
    if( use_schema) {
      tmp75 = "2";
    } else {
      tmp75 = "pick_result";
    }
    if (_value[tmp75] != null) {
      __isset.pick_result = true;
      this._pick_result = new MsgPickResult();
      this._pick_result.Read (_value[tmp75], use_schema);
    }
  }

  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // The list header gives the element count, and exactly that many MsgPrice structs are
          // read before ReadListEnd. A field 1 of any other type is skipped and leaves Prices as
          // it was.
          if (field.Type == TType.List) {
            {
              Prices = new List<MsgPrice>();
              TList _list74 = iprot.ReadListBegin();
              for( int _i75 = 0; _i75 < _list74.Count; ++_i75)
              {
                MsgPrice _elem76;
                _elem76 = new MsgPrice();
                _elem76 = new MsgPrice();
                _elem76.Read (iprot);
                Prices.Add(_elem76);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Pick_result = new MsgPickResult();
            Pick_result.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct ("MsgTicketCityguardsResponse");
    oprot.WriteStructBegin (struc);
    TField field = new TField ();
    // A list that is assigned but empty is still written, as a header with count 0. Every element
    // must be non-null, since each one's Write is called directly.
    if (Prices != null && __isset.prices) {
      field.Name = "prices";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin (field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prices.Count));
        foreach (MsgPrice _iter77 in Prices)
        {
          _iter77.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd ();
    }
    if (Pick_result != null && __isset.pick_result) {
      field.Name = "pick_result";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin (field);
      Pick_result.Write (oprot);
      oprot.WriteFieldEnd ();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder ("MsgTicketCityguardsResponse(");
    __sb.Append ("Prices: ");
    // Prices goes to Append as an object, so the output shows the list's type name rather than its
    // items, and nothing when it is null.
    __sb.Append (Prices);
    __sb.Append (",Pick_result: ");
    __sb.Append (Pick_result== null ? "<null>" : Pick_result.ToString());
    __sb.Append (")");
    return __sb.ToString();
  }

  [Serializable]
  public struct Isset {
    public bool prices;
    public bool pick_result;
  }

}
