/*
 * Holds a response carrying a field, a lord and a list of spawns. It converts that response to and
 * from LitJson data and to and from a Thrift protocol stream. Each property setter flags its slot
 * in __isset, and Write emits a slot only when the flag is set and the value is non-null, so a
 * default-constructed instance writes an empty struct. Both readers build fresh nested objects and
 * hand each one its part of the input through its own Read.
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
public class MsgLandBlackholeResponse : TBase
{
  /// <summary>
  /// These backing fields stay null until a setter or Read assigns them, and Write treats null as
  /// absent.
  /// </summary>
  private MsgField _field;
  private MsgLord _lord;
  private List<MsgSpawn> _spawns;

  public MsgLandBlackholeResponse() {
  }

  public MsgField Field
  {
    get
    {
      return _field;
    }
    set
    {
      __isset.field = true;
      this._field = value;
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

  public List<MsgSpawn> Spawns
  {
    get
    {
      return _spawns;
    }
    set
    {
      __isset.spawns = true;
      this._spawns = value;
    }
  }

  /// <summary>
  /// Holds one presence flag per property; a flag becomes true on any assignment through the
  /// setter, including an assignment of null.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool field;
    public bool lord;
    public bool spawns;
  }

  /// <summary>
  /// use_schema picks the JSON key style: true reads numeric field IDs as keys ("1", "2", "3"), and
  /// false reads the property names ("field", "lord", "spawns"). A key whose value is null leaves
  /// that property and its flag untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_field = null;
    if (use_schema) {
      key_field = "1";
    }else {
      key_field = "field";
    }
    if (_value[key_field] != null) {
      this.__isset.field = true;
      Field = new MsgField();
      Field.Read(_value[key_field], use_schema);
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
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_spawns = null;
    if (use_schema) {
      key_spawns = "3";
    }else {
      key_spawns = "spawns";
    }
    if (_value[key_spawns] != null) {
      this.__isset.spawns = true;
      // A new list replaces any earlier one, so reading twice does not accumulate spawns; MsgSpawn
      // reads each element with the same key style.
      Spawns = new List<MsgSpawn>();
      JsonData _list1 = _value[key_spawns];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgSpawn _elem3;
        _elem3 = new MsgSpawn();
        _elem3.Read(_list1[_i2], use_schema);
        Spawns.Add(_elem3);
      }
    }
  }

  /// <summary>
  /// Loops over fields until the Stop marker. ID 1 and ID 2 must be structs and ID 3 a list; a
  /// value of any other type is skipped so the stream stays aligned. Unknown IDs are skipped too,
  /// and properties absent from the stream keep their prior values.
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
            Field = new MsgField();
            Field.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Spawns = new List<MsgSpawn>();
              // The list header gives the element count; for example, a count of 3 reads exactly
              // three MsgSpawn structs before ReadListEnd.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgSpawn _elem6;
                _elem6 = new MsgSpawn();
                _elem6.Read(iprot);
                Spawns.Add(_elem6);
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
    TStruct struc = new TStruct("MsgLandBlackholeResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused, and each block overwrites Name, Type and ID before WriteFieldBegin.
    TField field = new TField();
    if (Field != null && __isset.field) {
      field.Name = "field";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Field.Write(oprot);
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
    if (Spawns != null && __isset.spawns) {
      field.Name = "spawns";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the current count, which must match the number
        // the loop below writes; an empty list still writes a header with count 0.
        oprot.WriteListBegin(new TList(TType.Struct, Spawns.Count));
        foreach (MsgSpawn _iter7 in Spawns)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's field loop on the receiving side.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgLandBlackholeResponse(");
    __sb.Append("Field: ");
    __sb.Append(Field);
    __sb.Append(",Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Spawns: ");
    // A List's own ToString prints its type name, not the spawn entries, and null properties
    // append nothing.
    __sb.Append(Spawns);
    __sb.Append(")");
    return __sb.ToString();
  }

}
