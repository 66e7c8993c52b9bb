/*
 * Carries a list of MsgEquipBag entries plus two integers, old_max_equip and new_max_equip, and
 * converts it to and from LitJson data or a Thrift protocol stream. Every field has a flag in
 * __isset that the property setters and both Read methods raise. Write sends only flagged fields,
 * so an integer never assigned is left out rather than sent as 0. Reads fill fields in place and
 * clear nothing, so a field absent from the input keeps the value the object already held. Each
 * bag entry is handled by MsgEquipBag's own Read and Write.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;


[Serializable]
public class MsgItemBagResponse : TBase
{
  private List<MsgEquipBag> _bags;
  private int _old_max_equip;
  private int _new_max_equip;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool bags;
    public bool old_max_equip;
    public bool new_max_equip;
  }

  public MsgItemBagResponse() {
  }

  public List<MsgEquipBag> Bags {
    get {
      return _bags;
    }
    // Assigning null still raises the flag, which is why Write also tests Bags for null.
    set {
      __isset.bags = true;
      this._bags = value;
    }
  }

  public int Old_max_equip {
    get {
      return _old_max_equip;
    }
    set {
      __isset.old_max_equip = true;
      this._old_max_equip = value;
    }
  }

  public int New_max_equip {
    get {
      return _new_max_equip;
    }
    set {
      __isset.new_max_equip = true;
      this._new_max_equip = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
	string id;
	// With use_schema the key is the field ID as a string, so bags is looked up under "1"; without
	// it, under "bags".
	if (use_schema) {
		id = "1";
	} else {
		id = "bags";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.bags = true;
		// A new list replaces any earlier one, and each JSON element becomes one MsgEquipBag, kept
		// in array order.
		this._bags = new List<MsgEquipBag>();
		JsonData _list18 = _v_a_l_u_e [id];
		for (int _i19 = 0; _i19 < _list18.Count; ++_i19)
		{
				MsgEquipBag _elem20;
				_elem20 = new MsgEquipBag();
				_elem20.Read(_list18[_i19], use_schema);
				Bags.Add(_elem20);
			}
	}
	if (use_schema) {
		id = "2";
	} else {
		id = "old_max_equip";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.old_max_equip = true;
		Old_max_equip = (int)_v_a_l_u_e [id];
	}
	if (use_schema) {
		id = "3";
	} else {
		id = "new_max_equip";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.new_max_equip = true;
		New_max_equip = (int)_v_a_l_u_e [id];
	}
  }

  /// <summary>
  /// Loops over field headers until Stop, routing by field ID and accepting a value only when its
  /// wire type matches. For example, ID 2 typed I32 sets Old_max_equip, while ID 2 typed as a
  /// string is skipped and the old value stays.
  /// </summary>
  public void Read (TProtocol iprot)
  {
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
          if (field.Type == TType.List) {
            {
              Bags = new List<MsgEquipBag>();
              TList _list18 = iprot.ReadListBegin();
              for( int _i19 = 0; _i19 < _list18.Count; ++_i19)
              {
                MsgEquipBag _elem20;
                _elem20 = new MsgEquipBag();
                _elem20.Read(iprot);
                Bags.Add(_elem20);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Old_max_equip = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            New_max_equip = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped whole, so the stream stays aligned on the next header.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgItemBagResponse");
    oprot.WriteStructBegin(struc);
    TField field1 = new TField();
    if (Bags != null && __isset.bags) {
      field1.Name = "bags";
      field1.Type = TType.List;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Bags.Count));
        foreach (MsgEquipBag _iter21 in Bags)
        {
          _iter21.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Flagged integers are written even when 0.
    if (__isset.old_max_equip) {
      field1.Name = "old_max_equip";
      field1.Type = TType.I32;
      field1.ID = 2;
      oprot.WriteFieldBegin(field1);
      oprot.WriteI32(Old_max_equip);
      oprot.WriteFieldEnd();
    }
    if (__isset.new_max_equip) {
      field1.Name = "new_max_equip";
      field1.Type = TType.I32;
      field1.ID = 3;
      oprot.WriteFieldBegin(field1);
      oprot.WriteI32(New_max_equip);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBagResponse(");
    __sb.Append("Bags: ");
    // A List appends as its type name, not its elements.
    __sb.Append(Bags);
    __sb.Append(",Old_max_equip: ");
    __sb.Append(Old_max_equip);
    __sb.Append(",New_max_equip: ");
    __sb.Append(New_max_equip);
    __sb.Append(")");
    return __sb.ToString();
  }
}
