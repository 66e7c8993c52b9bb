/*
 * Holds a list of ingredient strings for a hero sell request and moves it between LitJson data and
 * Thrift protocols. The property setter raises __isset.ingredients. Write emits field 1 only when
 * that flag is set and the list is non-null. Each Read method fills the list from its own source.
 * JSON keys are either the field id as text or the field name, depending on use_schema.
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
public class MsgHeroSellRequest : TBase
{
  private List<string> _ingredients;

  public MsgHeroSellRequest() {
  }

  public List<string> Ingredients
  {
    get
    {
      return _ingredients;
    }
    set
    {
      // Any assignment marks the field as set, even null; Write still leaves a null list out.
      __isset.ingredients = true;
      this._ingredients = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool ingredients;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_ingredients = null;
    // With use_schema the key is the field id as text, so {"1":["a","b"]} and
    // {"ingredients":["a","b"]} both give the same two-item list.
    if (use_schema) {
      key_ingredients = "1";
    }else {
      key_ingredients = "ingredients";
    }
    if (_value[key_ingredients] != null) {
      this.__isset.ingredients = true;
      // A new list replaces any earlier one, so items are never merged across reads.
      Ingredients = new List<string>();
      JsonData _list1 = _value[key_ingredients];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        _elem3 = (string)_list1[_i2];
        Ingredients.Add(_elem3);
      }
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Fields may arrive in any order until a Stop marker. A field that never appears keeps
    // whatever value the instance already held.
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
              Ingredients = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Ingredients.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // A field 1 with the wrong wire type is skipped whole, and Ingredients and its flag
            // stay as they were.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown field ids are skipped with their payload, so extra fields from the sender
          // don't break parsing.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroSellRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // The flag says the value was assigned, and the null test keeps Count from being read on a
    // null list.
    if (Ingredients != null && __isset.ingredients) {
      field.Name = "ingredients";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The list header carries the element type and count ahead of the items; ReadListBegin
        // uses that count to bound its loop.
        oprot.WriteListBegin(new TList(TType.String, Ingredients.Count));
        foreach (string _iter7 in Ingredients)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The stop marker is what ends the field loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSellRequest(");
    __sb.Append("Ingredients: ");
    // Append(object) uses List's own ToString, so the output shows the list's type name, not its
    // items.
    __sb.Append(Ingredients);
    __sb.Append(")");
    return __sb.ToString();
  }

}
