/*
 * Holds a thief guild ticket response with two optional fields: a MsgPrice list (ID 1) and a
 * MsgPickResult (ID 2). Assigning either property raises its flag in __isset, and Write emits only
 * flagged, non-null fields. Read(TProtocol) and the JSON Read fill the same two fields, the JSON
 * form keyed by "1"/"2" or by "prices"/"pick_result" depending on use_schema.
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
public class MsgTicketThiefguildResponse : TBase {
  private List<MsgPrice> _prices;
  private MsgPickResult _pick_result;

  /// <summary>
  /// Starts with both flags false. Read and the property setters raise them; nothing in this class
  /// lowers them.
  /// </summary>
  public Isset __isset;

  public MsgTicketThiefguildResponse() {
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
  /// A missing key (null lookup) leaves that field and its flag untouched. A present prices array
  /// is turned into a fresh list, one MsgPrice per element in the same order, so [{...},{...}]
  /// becomes a list with Count 2.
  /// </summary>
  public void Read (JsonPlus.JsonData _value, bool use_schema) {
    string tmp93 = null;
    if( use_schema) {
      tmp93 = "1";
    } else {
      tmp93 = "prices";
    }
    if (_value[tmp93] != null) {
      __isset.prices = true;
      {
        this._prices = new List<MsgPrice>();
        JsonPlus.JsonData list93 = _value[tmp93];
        for( int _i94 = 0; _i94 < list93.Count; ++_i94)
        {
          MsgPrice _elem95;
          _elem95 = new MsgPrice();
          _elem95.Read (list93[_i94], use_schema);
          this._prices.Add(_elem95);
        }
      }
    }
    string tmp97 = null;
    if( use_schema) {
      tmp97 = "2";
    } else {
      tmp97 = "pick_result";
    }
    if (_value[tmp97] != null) {
      __isset.pick_result = true;
      this._pick_result = new MsgPickResult();
      this._pick_result.Read (_value[tmp97], use_schema);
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
          // Only a List-typed field 1 is decoded. The loop reads as many MsgPrice structs as the
          // header announces, then closes the list with ReadListEnd so the next field header lines
          // up.
          if (field.Type == TType.List) {
            {
              Prices = new List<MsgPrice>();
              TList _list96 = iprot.ReadListBegin();
              for( int _i97 = 0; _i97 < _list96.Count; ++_i97)
              {
                MsgPrice _elem98;
                _elem98 = new MsgPrice();
                _elem98 = new MsgPrice();
                _elem98.Read (iprot);
                Prices.Add(_elem98);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // Setting Pick_result through the property raises its flag before the nested struct
            // reads itself.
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
    TStruct struc = new TStruct ("MsgTicketThiefguildResponse");
    oprot.WriteStructBegin (struc);
    TField field = new TField ();
    // Prices is written only when it is both flagged and non-null. Its header declares Struct
    // elements and the current Count, and elements are written in list order.
    if (Prices != null && __isset.prices) {
      field.Name = "prices";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin (field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Prices.Count));
        foreach (MsgPrice _iter99 in Prices)
        {
          _iter99.Write(oprot);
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
    StringBuilder __sb = new StringBuilder ("MsgTicketThiefguildResponse(");
    __sb.Append ("Prices: ");
    // Append receives the list as an object, so its type name is printed rather than its contents.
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
