/*
 * Carries a hero, a pick result, a result-type string, a list of prisoners, a lord, a failure text
 * and a scene between a LitJson tree and a Thrift protocol stream. Nested structs and list
 * elements are created fresh and filled by their own Read, then written back through their own
 * Write in field-ID order 1 to 7. Setters mark __isset, and Write emits only marked fields that
 * are also non-null; every field here is a reference, so none is written by its flag alone.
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
public class MsgTaskPersuadeResponse : TBase
{
  private MsgHero _try_hero;
  private MsgPickResult _pick_result;
  private string _type_persuade_result;
  private List<MsgPrisoner> _prisoners;
  private MsgLord _lord;
  private string _fail_result_text;
  private MsgScene _scene;

  /// <summary>
  /// Flags start false; the JSON reader sets them alongside the backing fields, the protocol reader
  /// through the setters, and nothing shown clears them.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool try_hero;
    public bool pick_result;
    public bool type_persuade_result;
    public bool prisoners;
    public bool lord;
    public bool fail_result_text;
    public bool scene;
  }

  public MsgTaskPersuadeResponse() {
  }

  public MsgHero Try_hero {
    get {
      return _try_hero;
    }
    set {
      __isset.try_hero = true;
      this._try_hero = value;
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

  public string Type_persuade_result {
    get {
      return _type_persuade_result;
    }
    set {
      __isset.type_persuade_result = true;
      this._type_persuade_result = value;
    }
  }

  public List<MsgPrisoner> Prisoners {
    get {
      return _prisoners;
    }
    set {
      __isset.prisoners = true;
      this._prisoners = value;
    }
  }

  public MsgLord Lord {
    get {
      return _lord;
    }
    set {
      __isset.lord = true;
      this._lord = value;
    }
  }

  public string Fail_result_text {
    get {
      return _fail_result_text;
    }
    set {
      __isset.fail_result_text = true;
      this._fail_result_text = value;
    }
  }

  public MsgScene Scene {
    get {
      return _scene;
    }
    set {
      __isset.scene = true;
      this._scene = value;
    }
  }

  /// <summary>
  /// Uses keys "1" to "7" when use_schema is true, else the field names; e.g. pick_result is read
  /// from "2" or from "pick_result". A key holding null leaves that field unset.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string name = null;
    if (use_schema)
    {
      name = "1";
    }
    else
    {
      name = "try_hero";
    }
    if (_value[name] != null)
    {
      __isset.try_hero = true;
      _try_hero = new MsgHero();
      _try_hero.Read(_value[name], use_schema);
    }
    if (use_schema)
    {
      name = "2";
    }
    else
    {
      name = "pick_result";
    }
    if (_value[name] != null)
    {
      __isset.pick_result = true;
      _pick_result = new MsgPickResult();
      _pick_result.Read(_value[name], use_schema);
    }
    if (use_schema)
    {
      name = "3";
    }
    else
    {
      name = "type_persuade_result";
    }
    if (_value[name] != null)
    {
      __isset.type_persuade_result = true;
      // The explicit conversion expects a JSON string; fail_result_text below is read the same
      // way.
      _type_persuade_result = (string)_value[name];
    }
    if (use_schema)
    {
      name = "4";
    }
    else
    {
      name = "prisoners";
    }
    // An empty array still sets the flag and gives an empty list, which Write sends as a
    // zero-length list rather than omitting it.
    if (_value[name] != null)
    {
      __isset.prisoners = true;
      _prisoners = new List<MsgPrisoner>();
      JsonData _list = _value[name];
      // Elements keep array order and each is read with the same use_schema, so nested objects
      // must use the same key style.
      for(int _j0 = 0; _j0 < _list.Count; ++_j0)
      {
        MsgPrisoner _elem0;
        _elem0 = new MsgPrisoner();
        _elem0.Read(_list[_j0], use_schema);
        _prisoners.Add(_elem0);
      }
    }
    if (use_schema)
    {
      name = "5";
    }
    else
    {
      name = "lord";
    }
    if (_value[name] != null)
    {
      __isset.lord = true;
      // As with the other structs, a new MsgLord replaces any earlier one before it is filled.
      _lord = new MsgLord();
      _lord.Read(_value[name], use_schema);
    }
    if (use_schema)
    {
      name = "6";
    }
    else
    {
      name = "fail_result_text";
    }
    if (_value[name] != null)
    {
      __isset.fail_result_text = true;
      _fail_result_text = (string)_value[name];
    }
    if (use_schema)
    {
      name = "7";
    }
    else
    {
      name = "scene";
    }
    if (_value[name] != null)
    {
      __isset.scene = true;
      _scene = new MsgScene();
      _scene.Read(_value[name], use_schema);
    }
  }

  /// <summary>
  /// Reads until the Stop marker; each ID is accepted only with its expected type, and anything
  /// else is skipped with TProtocolUtil.Skip so later fields stay aligned. A repeated ID replaces
  /// the earlier value.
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
          if (field.Type == TType.Struct) {
            this.Try_hero = new MsgHero();
            this.Try_hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            this.Pick_result = new MsgPickResult();
            this.Pick_result.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // A field 3 of any type other than string is skipped and leaves Type_persuade_result and
          // its flag untouched.
          if (field.Type == TType.String) {
            this.Type_persuade_result = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              // Replacing the list rather than appending means a second field 4 discards the
              // elements of the first.
              Prisoners = new List<MsgPrisoner>();
              TList _list5 = iprot.ReadListBegin();
              // The element count comes from the list header; each element is read as a
              // MsgPrisoner struct before ReadListEnd closes the list.
              for( int _i6 = 0; _i6 < _list5.Count; ++_i6)
              {
                MsgPrisoner _elem7 = new MsgPrisoner();
                _elem7 = new MsgPrisoner();
                _elem7.Read(iprot);
                Prisoners.Add(_elem7);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.Struct) {
            this.Lord = new MsgLord();
            this.Lord.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            this.Fail_result_text = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            this.Scene = new MsgScene();
            this.Scene.Read(iprot);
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
  /// A single TField is reused; each block sets Name, Type and ID before WriteFieldBegin, so that
  /// order must be kept.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgTaskPersuadeResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Try_hero != null && __isset.try_hero)
    {
      field.Name = "try_hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Try_hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick_result != null && __isset.pick_result)
    {
      field.Name = "pick_result";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Pick_result.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Both string fields need their flag and a non-null value; assigning null marks them but
    // writes nothing.
    if (Type_persuade_result != null && __isset.type_persuade_result)
    {
      field.Name = "type_persuade_result";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_persuade_result);
      oprot.WriteFieldEnd();
    }
    if (Prisoners != null && __isset.prisoners)
    {
      field.Name = "prisoners";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        // The header records struct elements and the list's Count at this moment, so the list must
        // not change during the loop.
        oprot.WriteListBegin(new TList(TType.Struct, Prisoners.Count));
        foreach (MsgPrisoner _iter8 in Prisoners)
        {
          _iter8.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord)
    {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Fail_result_text != null && __isset.fail_result_text)
    {
      field.Name = "fail_result_text";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Fail_result_text);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene)
    {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // The Stop marker closes the struct and is what Read's loop waits for.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Nested structs print "&lt;null&gt;" when absent, but the strings and Prisoners are appended
  /// directly, so a null there shows as nothing.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgTaskPersuadeResponse(");
    __sb.Append("Try_hero: ");
    __sb.Append(Try_hero== null ? "<null>" : Try_hero.ToString());
    __sb.Append(",Pick_result: ");
    __sb.Append(Pick_result== null ? "<null>" : Pick_result.ToString());
    __sb.Append(",Type_persuade_result: ");
    __sb.Append(Type_persuade_result);
    __sb.Append(",Prisoners: ");
    __sb.Append(Prisoners);
    __sb.Append(",Lord: ");
    __sb.Append(Lord== null ? "<null>" : Lord.ToString());
    __sb.Append(",Fail_result_text: ");
    __sb.Append(Fail_result_text);
    __sb.Append(",Scene: ");
    __sb.Append(Scene== null ? "<null>" : Scene.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }
}
