/*
 * Carries two lists, MsgEquipBag entries under field 1 and MsgBagUnlock entries under field 2, and
 * converts them to and from LitJson data or a Thrift protocol stream. Property setters and both
 * Read methods raise the matching __isset flag. Write emits only lists that are flagged and
 * non-null, so an unset list is absent from the output rather than sent empty. Reading never
 * clears a field the input lacks. A list present in the input replaces the old one entirely, and
 * its elements are decoded one by one by their own Read methods, in input order.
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
public class MsgItemBagstatusResponse : TBase
{
  private List<MsgEquipBag> _bags;
  private List<MsgBagUnlock> _unlock_conditions;

  /// <summary>
  /// Flags only ever turn true here, so a reused instance keeps flags from earlier reads or
  /// assignments.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool bags;
    public bool unlock_conditions;
  }

  public MsgItemBagstatusResponse() {
  }

  public List<MsgEquipBag> Bags {
    get {
      return _bags;
    }
    set {
      __isset.bags = true;
      this._bags = value;
    }
  }

  public List<MsgBagUnlock> Unlock_conditions {
    get {
      return _unlock_conditions;
    }
    set {
      __isset.unlock_conditions = true;
      this._unlock_conditions = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
	string id;
	// use_schema picks numeric keys ("1", "2") matching the Thrift IDs; otherwise the field names
	// are used.
	if (use_schema) {
		id = "1";
	} else {
		id = "bags";
	}
	if (_v_a_l_u_e [id] != null) {
		__isset.bags = true;
		this._bags = new List<MsgEquipBag>();
		JsonData _list22 = _v_a_l_u_e [id];
		for (int _i23 = 0; _i23 < _list22.Count; ++_i23)
		{
				MsgEquipBag _elem24;
				_elem24 = new MsgEquipBag();
				_elem24.Read(_list22[_i23], use_schema);
				Bags.Add(_elem24);
			}
	}
	if (use_schema) {
		id = "2";
	} else {
		id = "unlock_conditions";
	}
	// Handled like bags: a new list is built and filled from the JSON array, one MsgBagUnlock per
	// element.
	if (_v_a_l_u_e [id] != null) {
		__isset.unlock_conditions = true;
		this._unlock_conditions = new List<MsgBagUnlock>();
		JsonData _list25 = _v_a_l_u_e [id];
		for (int _i26 = 0; _i26 < _list25.Count; ++_i26)
		{
				MsgBagUnlock _elem27;
				_elem27 = new MsgBagUnlock();
				_elem27.Read(_list25[_i26], use_schema);
				Unlock_conditions.Add(_elem27);
			}
	}
  }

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
          // A field with ID 1 or 2 but a non-list wire type is skipped, leaving the previous list
          // untouched.
          if (field.Type == TType.List) {
            {
              Bags = new List<MsgEquipBag>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                MsgEquipBag _elem24;
                _elem24 = new MsgEquipBag();
                _elem24.Read(iprot);
                Bags.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Unlock_conditions = new List<MsgBagUnlock>();
              // The element count comes from the list header, so exactly that many MsgBagUnlock
              // structs are read before ReadListEnd.
              TList _list25 = iprot.ReadListBegin();
              for( int _i26 = 0; _i26 < _list25.Count; ++_i26)
              {
                MsgBagUnlock _elem27;
                _elem27 = new MsgBagUnlock();
                _elem27.Read(iprot);
                Unlock_conditions.Add(_elem27);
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
    TStruct struc = new TStruct("MsgItemBagstatusResponse");
    oprot.WriteStructBegin(struc);
    TField field1 = new TField();
    if (Bags != null && __isset.bags) {
      field1.Name = "bags";
      field1.Type = TType.List;
      field1.ID = 1;
      oprot.WriteFieldBegin(field1);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Bags.Count));
        foreach (MsgEquipBag _iter28 in Bags)
        {
          _iter28.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The null check matters because setting the property to null still raises the flag.
    if (Unlock_conditions != null && __isset.unlock_conditions) {
      field1.Name = "unlock_conditions";
      field1.Type = TType.List;
      field1.ID = 2;
      oprot.WriteFieldBegin(field1);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Unlock_conditions.Count));
        foreach (MsgBagUnlock _iter29 in Unlock_conditions)
        {
          _iter29.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    var __sb = new StringBuilder("MsgItemBagstatusResponse(");
    __sb.Append("Bags: ");
    __sb.Append(Bags);
    __sb.Append(",Unlock_conditions: ");
    // Lists append through their ToString, which gives the type name rather than the entries.
    __sb.Append(Unlock_conditions);
    __sb.Append(")");
    return __sb.ToString();
  }
}
