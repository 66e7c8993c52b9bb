/*
 * Groups a MsgLord, a MsgPickResult, a list of MsgPrisoner and a MsgScene under ids 1 to 4, and
 * converts them between LitJson data, Thrift protocols and text. Each nested struct and list
 * element is created new and reads or writes itself, and the JSON reader passes use_schema down so
 * nested keys follow the same mode. Setters record presence in __isset, and Write uses those flags
 * together with null checks to choose which fields to send.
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
public class MsgPrisonRunepersuadeResponse : TBase
{
  private MsgLord _lord;
  private MsgPickResult _pick_result;
  private List<MsgPrisoner> _prisoners;
  private MsgScene _scene;

  public MsgPrisonRunepersuadeResponse() {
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

  public MsgPickResult Pick_result
  {
    get
    {
      return _pick_result;
    }
    set
    {
      __isset.pick_result = true;
      this._pick_result = value;
    }
  }

  public List<MsgPrisoner> Prisoners
  {
    get
    {
      return _prisoners;
    }
    set
    {
      __isset.prisoners = true;
      this._prisoners = value;
    }
  }

  public MsgScene Scene
  {
    get
    {
      return _scene;
    }
    set
    {
      __isset.scene = true;
      this._scene = value;
    }
  }

  /// <summary>
  /// One flag per field. A flag goes up on any assignment, null included, and is never lowered
  /// here.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord;
    public bool pick_result;
    public bool prisoners;
    public bool scene;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_lord = null;
    if (use_schema) {
      key_lord = "1";
    }else {
      key_lord = "lord";
    }
    // When the entry exists, a new MsgLord replaces the current one before it reads its own keys.
    if (_value[key_lord] != null) {
      this.__isset.lord = true;
      Lord = new MsgLord();
      Lord.Read(_value[key_lord], use_schema);
    }
    string key_pick_result = null;
    if (use_schema) {
      key_pick_result = "2";
    }else {
      key_pick_result = "pick_result";
    }
    if (_value[key_pick_result] != null) {
      this.__isset.pick_result = true;
      Pick_result = new MsgPickResult();
      Pick_result.Read(_value[key_pick_result], use_schema);
    }
    string key_prisoners = null;
    if (use_schema) {
      key_prisoners = "3";
    }else {
      key_prisoners = "prisoners";
    }
    if (_value[key_prisoners] != null) {
      this.__isset.prisoners = true;
      // A fresh list is built for each read, and its length follows the JSON array. Three entries
      // yield three MsgPrisoner objects in the same order.
      Prisoners = new List<MsgPrisoner>();
      JsonData _list1 = _value[key_prisoners];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgPrisoner _elem3;
        _elem3 = new MsgPrisoner();
        _elem3.Read(_list1[_i2], use_schema);
        Prisoners.Add(_elem3);
      }
    }
    string key_scene = null;
    if (use_schema) {
      key_scene = "4";
    }else {
      key_scene = "scene";
    }
    if (_value[key_scene] != null) {
      this.__isset.scene = true;
      Scene = new MsgScene();
      Scene.Read(_value[key_scene], use_schema);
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
      // Each id expects one wire type: 1, 2 and 4 expect struct and 3 expects list. A mismatch, or
      // an unknown id, is skipped so that later fields still line up.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Pick_result = new MsgPickResult();
            Pick_result.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              Prisoners = new List<MsgPrisoner>();
              TList _list4 = iprot.ReadListBegin();
              // Exactly the header count of elements is read. A count of 0 leaves an empty list
              // that is still flagged as present.
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgPrisoner _elem6;
                _elem6 = new MsgPrisoner();
                _elem6.Read(iprot);
                Prisoners.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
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
    TStruct struc = new TStruct("MsgPrisonRunepersuadeResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for every field, with its name, type and id reassigned before each use.
    TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick_result != null && __isset.pick_result) {
      field.Name = "pick_result";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Pick_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Prisoners != null && __isset.prisoners) {
      field.Name = "prisoners";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        // The element count is written into the header first, so Prisoners must not change while
        // the loop writes its elements.
        oprot.WriteListBegin(new TList(TType.Struct, Prisoners.Count));
        foreach (MsgPrisoner _iter7 in Prisoners)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The stop marker ends the field list and must come before WriteStructEnd.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgPrisonRunepersuadeResponse(");
    __sb.Append("Lord: ");
    __sb.Append(Lord);
    __sb.Append(",Pick_result: ");
    __sb.Append(Pick_result);
    __sb.Append(",Prisoners: ");
    // A list prints as its type name rather than its elements, and a null value prints nothing
    // after its label.
    __sb.Append(Prisoners);
    __sb.Append(",Scene: ");
    __sb.Append(Scene);
    __sb.Append(")");
    return __sb.ToString();
  }

}
