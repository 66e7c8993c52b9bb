/*
 * Describes a supporter entry: a lord id and level, a nested MsgHero, an available_in count and a
 * type string. Properties record their assignment in __isset. The hero is built through MsgHero's
 * own Read and written through its own Write, under the same JSON key style or Thrift protocol as
 * its parent. Write skips unset fields and null references.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSupporter : TBase, ICloneable
{
  private string _lord_id;
  /// <summary>
  /// Reference to a nested message. Clone shares it rather than copying it.
  /// </summary>
  private MsgHero _hero;
  private int _available_in;
  private int _lord_level;
  private string _supporter_type;

  /// <summary>
  /// Presence flags for the five properties; all false on a new instance.
  /// </summary>
  public Isset __isset;

  public MsgSupporter()
  {
  }

  public string Lord_id
  {
    get
    {
      return _lord_id;
    }
    set
    {
      __isset.lord_id = true;
      this._lord_id = value;
    }
  }

  public MsgHero Hero
  {
    get
    {
      return _hero;
    }
    set
    {
      // Assigning null still raises the flag, but Write requires a non-null Hero before emitting
      // field 2.
      __isset.hero = true;
      this._hero = value;
    }
  }

  public int Available_in
  {
    get
    {
      return _available_in;
    }
    set
    {
      __isset.available_in = true;
      this._available_in = value;
    }
  }

  public int Lord_level
  {
    get
    {
      return _lord_level;
    }
    set
    {
      __isset.lord_level = true;
      this._lord_level = value;
    }
  }

  public string Supporter_type
  {
    get
    {
      return _supporter_type;
    }
    set
    {
      __isset.supporter_type = true;
      this._supporter_type = value;
    }
  }

  #region Thrift 2.2
  /// <summary>
  /// Key style follows use_schema: IDs "1" to "5" or snake_case names. Present keys overwrite
  /// properties and raise flags. Keys whose value is null keep the old values.
  /// </summary>
  public void Read(LitJson.JsonData _value, bool use_schema)
  {
    string lord_id_name;
    if ( use_schema) lord_id_name = "1"; else lord_id_name = "lord_id";
    if (_value[lord_id_name] != null)
    {
      __isset.lord_id = true;
      this.Lord_id = (string)_value[lord_id_name];
    }
    string hero_name;
    if ( use_schema) hero_name = "2"; else hero_name = "hero";
    if (_value[hero_name] != null)
    {
      __isset.hero = true;
      // A new MsgHero replaces any existing one instead of merging into it. The same use_schema
      // flag is passed down, so nested keys use the parent's naming style.
      this.Hero = new MsgHero();
      this.Hero.Read(_value[hero_name], use_schema);
    }
    string available_in_name;
    if ( use_schema) available_in_name = "3"; else available_in_name = "available_in";
    if (_value[available_in_name] != null)
    {
      __isset.available_in = true;
      this.Available_in = (int)_value[available_in_name];
    }
    string lord_level_name;
    if ( use_schema) lord_level_name = "4"; else lord_level_name = "lord_level";
    if (_value[lord_level_name] != null)
    {
      __isset.lord_level = true;
      this.Lord_level = (int)_value[lord_level_name];
    }
    string supporter_type_name;
    if ( use_schema) supporter_type_name = "5"; else supporter_type_name = "supporter_type";
    if (_value[supporter_type_name] != null)
    {
      __isset.supporter_type = true;
      this.Supporter_type = (string)_value[supporter_type_name];
    }
  }
  #endregion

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
          if (field.Type == TType.String) {
            Lord_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          // A Struct-typed field 2 is decoded by a fresh MsgHero reading straight from the stream.
          // Any other type is skipped.
          if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Available_in = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Lord_level = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Supporter_type = iprot.ReadString();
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
  /// Writes fields in ID order 1 to 5. Strings and the hero need a raised flag and a non-null
  /// value. The two integers need only their flag.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgSupporter");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Lord_id != null && __isset.lord_id) {
      field.Name = "lord_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_id);
      oprot.WriteFieldEnd();
    }
    // The nested Write emits the hero's own struct begin, fields and stop between this field's
    // begin and end markers.
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (__isset.available_in) {
      field.Name = "available_in";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Available_in);
      oprot.WriteFieldEnd();
    }
    if (__isset.lord_level) {
      field.Name = "lord_level";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_level);
      oprot.WriteFieldEnd();
    }
    if (Supporter_type != null && __isset.supporter_type) {
      field.Name = "supporter_type";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Supporter_type);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSupporter(");
    __sb.Append("Lord_id: ");
    __sb.Append(Lord_id);
    __sb.Append(",Hero: ");
    // The null check is needed because calling ToString on a missing hero would throw; a null hero
    // prints as "<null>".
    __sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(",Available_in: ");
    __sb.Append(Available_in);
    __sb.Append(",Lord_level: ");
    __sb.Append(Lord_level);
    __sb.Append(",Supporter_type: ");
    __sb.Append(Supporter_type);
    __sb.Append(")");
    return __sb.ToString();
  }

  /// <summary>
  /// Shallow copy: original and clone share one MsgHero. Changing the hero's contents through
  /// either is visible in both, while assigning a new Hero to one leaves the other unaffected.
  /// </summary>
  public object Clone ()
  {
    return this.MemberwiseClone();
  }

  /// <summary>
  /// One flag per property, named like the snake_case JSON keys.
  /// </summary>
  [Serializable]
  public struct Isset {
    public bool lord_id;
    public bool hero;
    public bool available_in;
    public bool lord_level;
    public bool supporter_type;
  }
}
