/*
 * Holds a list of ints, Need_gold, under field ID 1 and converts it to and from a LitJson tree or
 * a Thrift protocol stream. On the wire the list is a Thrift list of I32 values. The setter raises
 * __isset.need_gold, and Write needs both that flag and a non-null list.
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
public class MsgTraitCost : TBase
{
  private List<int> _need_gold;

  public MsgTraitCost() {
  }

  public List<int> Need_gold
  {
    get
    {
      return _need_gold;
    }
    set
    {
      __isset.need_gold = true;
      this._need_gold = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool need_gold;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_need_gold = null;
    if (use_schema) {
      key_need_gold = "1";
    }else {
      key_need_gold = "need_gold";
    }
    if (_value[key_need_gold] != null) {
      this.__isset.need_gold = true;
      // A new list replaces any earlier one. For example, JSON [10, 20, 30] under "need_gold" (or
      // under "1" with use_schema) yields a three-element list in the same order.
      Need_gold = new List<int>();
      JsonData _list1 = _value[key_need_gold];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        int _elem3;
        _elem3 = (int)_list1[_i2];
        Need_gold.Add(_elem3);
      }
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
          if (field.Type == TType.List) {
            {
              Need_gold = new List<int>();
              TList _list4 = iprot.ReadListBegin();
              // The header's Count elements are each read as a bare I32, in order.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                int _elem6;
                _elem6 = iprot.ReadI32();
                Need_gold.Add(_elem6);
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
    TStruct struc = new TStruct("MsgTraitCost");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Need_gold != null && __isset.need_gold) {
      field.Name = "need_gold";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header records I32 and the count up front, so a reader knows how many values follow;
        // an empty list goes out with count 0.
        oprot.WriteListBegin(new TList(TType.I32, Need_gold.Count));
        foreach (int _iter7 in Need_gold)
        {
          oprot.WriteI32(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTraitCost(");
    __sb.Append("Need_gold: ");
    __sb.Append(Need_gold);
    __sb.Append(")");
    return __sb.ToString();
  }

}
