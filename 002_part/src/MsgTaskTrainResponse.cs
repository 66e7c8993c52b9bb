/*
 * Carries the result of a training task as a Thrift struct of eight optional fields: a hero, a
 * lord and a scene as nested structs, an advanced flag, and four 32-bit integers. Each property
 * setter raises the matching flag in __isset, and Write checks those flags to decide which fields
 * go on the wire, so a value counts as present only once it is assigned or read in.
 * Read(TProtocol) and Write share the field IDs 1 to 8. The JSON Read maps the same fields either
 * by those IDs or by their names.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using JsonPlus = LitJson;

[Serializable]
public class MsgTaskTrainResponse : TBase {
  /// <summary>
  /// Backing fields. Reading them through the properties leaves __isset alone; only assigning
  /// through a property changes it.
  /// </summary>
  private MsgHero _hero;
  private int _add_exp;
  private MsgLord _lord_simple;
  private bool _is_advanced;
  private int _exp_up;
  private int _level_max_up;
  private MsgScene _scene;
  private int _villain_fame;

  /// <summary>
  /// Presence flags, one per field. All start false, so a freshly built response writes no fields
  /// until properties are assigned or a Read fills them. It is a public field, so a caller can
  /// clear a flag directly to drop that field from the next Write.
  /// </summary>
  public Isset __isset;

  public MsgTaskTrainResponse() {
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      // The flag is raised even when value is null; Write still leaves the hero out then, because
      // it also checks for null.
      __isset.hero = true;
      this._hero = value;
    }
  }

  public int Add_exp {
    get {
      return _add_exp;
    }
    set {
      __isset.add_exp = true;
      this._add_exp = value;
    }
  }

  public MsgLord Lord_simple {
    get {
      return _lord_simple;
    }
    set {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public bool Is_advanced {
    get {
      return _is_advanced;
    }
    set {
      __isset.is_advanced = true;
      this._is_advanced = value;
    }
  }

  public int Exp_up {
    get {
      return _exp_up;
    }
    set {
      __isset.exp_up = true;
      this._exp_up = value;
    }
  }

  public int Level_max_up {
    get {
      return _level_max_up;
    }
    set {
      __isset.level_max_up = true;
      this._level_max_up = value;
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

  public int Villain_fame {
    get {
      return _villain_fame;
    }
    set {
      __isset.villain_fame = true;
      this._villain_fame = value;
    }
  }


  /// <summary>
  /// Fills fields from a LitJson tree. With use_schema true each field is looked up by its Thrift
  /// ID as a string ("1" to "8"), otherwise by its snake_case name. For example, {"2": 30} with
  /// use_schema true, or {"add_exp": 30} without it, sets only Add_exp to 30 and raises its flag. A
  /// field whose lookup yields null keeps its current value and flag, so reading into a used
  /// instance merges rather than resets.
  /// </summary>
  public void Read (JsonPlus.JsonData _value, bool use_schema) {
    string tmp99 = null;
    if( use_schema) {
      tmp99 = "1";
    } else {
      tmp99 = "hero";
    }
    if (_value[tmp99] != null) {
      __isset.hero = true;
      // Nested structs are built fresh and read with the same use_schema choice, so the whole tree
      // must use one key style.
      this._hero = new MsgHero();
      this._hero.Read (_value[tmp99], use_schema);
    }
    string tmp103 = null;
    if( use_schema) {
      tmp103 = "2";
    } else {
      tmp103 = "add_exp";
    }
    if (_value[tmp103] != null) {
      __isset.add_exp = true;
      this._add_exp = (int)_value[tmp103];
    }
    string tmp105 = null;
    if( use_schema) {
      tmp105 = "3";
    } else {
      tmp105 = "lord_simple";
    }
    if (_value[tmp105] != null) {
      __isset.lord_simple = true;
      this._lord_simple = new MsgLord();
      this._lord_simple.Read (_value[tmp105], use_schema);
    }
    string tmp109 = null;
    if( use_schema) {
      tmp109 = "4";
    } else {
      tmp109 = "is_advanced";
    }
    if (_value[tmp109] != null) {
      __isset.is_advanced = true;
      this._is_advanced = (bool)_value[tmp109];
    }
    string tmp111 = null;
    if( use_schema) {
      tmp111 = "5";
    } else {
      tmp111 = "exp_up";
    }
    if (_value[tmp111] != null) {
      __isset.exp_up = true;
      this._exp_up = (int)_value[tmp111];
    }
    string tmp113 = null;
    if( use_schema) {
      tmp113 = "6";
    } else {
      tmp113 = "level_max_up";
    }
    if (_value[tmp113] != null) {
      __isset.level_max_up = true;
      this._level_max_up = (int)_value[tmp113];
    }
    string tmp115 = null;
    if( use_schema) {
      tmp115 = "7";
    } else {
      tmp115 = "scene";
    }
    if (_value[tmp115] != null) {
      __isset.scene = true;
      this._scene = new MsgScene();
      this._scene.Read (_value[tmp115], use_schema);
    }
    string tmp117 = null;
    if( use_schema) {
      tmp117 = "8";
    } else {
      tmp117 = "villain_fame";
    }
    if (_value[tmp117] != null) {
      __isset.villain_fame = true;
      this._villain_fame = (int)_value[tmp117];
    }
  }

  /// <summary>
  /// Reads fields from a Thrift protocol until the Stop marker, in whatever order they arrive.
  /// Values are assigned through the properties, so each field read also raises its __isset flag. A
  /// known ID with an unexpected wire type, or an unknown ID, is skipped rather than rejected, so
  /// peers with extra or retyped fields can still exchange this struct.
  /// </summary>
  public void Read (TProtocol iprot) {
    TField field;
    iprot.ReadStructBegin();
    while (true)
    {
      field = iprot.ReadFieldBegin();
      // Stop carries no payload, so the loop exits here without calling ReadFieldEnd.
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            // A new MsgHero replaces any earlier one. The nested Read consumes its whole
            // sub-struct, including its own Stop, before control returns here.
            Hero = new MsgHero();
            Hero.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            Add_exp = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Lord_simple = new MsgLord();
            Lord_simple.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.Bool) {
            Is_advanced = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Exp_up = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.I32) {
            Level_max_up = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 8:
          if (field.Type == TType.I32) {
            Villain_fame = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        // Unknown IDs are skipped by their wire type so the stream stays aligned for the next
        // field header.
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes fields in ascending ID order. Nested-struct fields need both a raised flag and a
  /// non-null value; the bool and integer fields need only the flag. So an unset Add_exp is left
  /// out, while an Add_exp assigned 0 is written as 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct ("MsgTaskTrainResponse");
    oprot.WriteStructBegin (struc);
    // One TField is reused for every header; each branch overwrites Name, Type and ID before
    // calling WriteFieldBegin.
    TField field = new TField ();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin (field);
      Hero.Write (oprot);
      oprot.WriteFieldEnd ();
    }
    if (__isset.add_exp) {
      field.Name = "add_exp";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin (field);
      oprot.WriteI32 (Add_exp);
      oprot.WriteFieldEnd ();
    }
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin (field);
      Lord_simple.Write (oprot);
      oprot.WriteFieldEnd ();
    }
    if (__isset.is_advanced) {
      field.Name = "is_advanced";
      field.Type = TType.Bool;
      field.ID = 4;
      oprot.WriteFieldBegin (field);
      oprot.WriteBool (Is_advanced);
      oprot.WriteFieldEnd ();
    }
    if (__isset.exp_up) {
      field.Name = "exp_up";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin (field);
      oprot.WriteI32 (Exp_up);
      oprot.WriteFieldEnd ();
    }
    if (__isset.level_max_up) {
      field.Name = "level_max_up";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin (field);
      oprot.WriteI32 (Level_max_up);
      oprot.WriteFieldEnd ();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 7;
      oprot.WriteFieldBegin (field);
      Scene.Write (oprot);
      oprot.WriteFieldEnd ();
    }
    if (__isset.villain_fame) {
      field.Name = "villain_fame";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin (field);
      oprot.WriteI32 (Villain_fame);
      oprot.WriteFieldEnd ();
    }
    // This Stop marker is what ends the reader's loop in Read(TProtocol).
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Lists every field whatever its __isset flag, so unset integers show as 0 and an unset bool as
  /// False.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder ("MsgTaskTrainResponse(");
    __sb.Append ("Hero: ");
    __sb.Append (Hero== null ? "<null>" : Hero.ToString());
    __sb.Append (",Add_exp: ");
    __sb.Append (Add_exp);
    __sb.Append (",Lord_simple: ");
    // Unlike Hero and Scene, a null Lord_simple goes straight to Append and shows as nothing
    // instead of "<null>".
    __sb.Append (Lord_simple);
    __sb.Append (",Is_advanced: ");
    __sb.Append (Is_advanced);
    __sb.Append (",Exp_up: ");
    __sb.Append (Exp_up);
    __sb.Append (",Level_max_up: ");
    __sb.Append (Level_max_up);
    __sb.Append (",Scene: ");
    __sb.Append (Scene== null ? "<null>" : Scene.ToString());
    __sb.Append (",Villain_fame: ");
    __sb.Append (Villain_fame);
    __sb.Append (")");
    return __sb.ToString();
  }

  /// <summary>
  /// A value type, so assigning __isset from another instance copies the flags rather than sharing
  /// them.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool hero;
    public bool add_exp;
    public bool lord_simple;
    public bool is_advanced;
    public bool exp_up;
    public bool level_max_up;
    public bool scene;
    public bool villain_fame;
  }

}
