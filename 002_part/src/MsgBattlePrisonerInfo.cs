/*
 * Holds a battle prisoner record with two optional fields, a capturer hero id string and a nested
 * MsgBattlePrisoner, and moves it between JSON and a Thrift protocol. Each property setter marks
 * its flag in __isset. Write emits only fields that are both flagged and non-null, then ends with
 * a stop marker. Both Read overloads fill the object in place and build a fresh nested prisoner
 * when that field is present.
 */
using System;
using System.Text;
using LitJson;
using Thrift.Protocol;

[Serializable]
public class MsgBattlePrisonerInfo : TBase, ICloneable
{

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool hero_id_capturer;
    public bool prisoner;
  }

  public MsgBattlePrisonerInfo() {
    __isset = new Isset();
  }

  public string Hero_id_capturer {
    get {
      return _hero_id_capturer;
    }
    set {
      __isset.hero_id_capturer = true;
      _hero_id_capturer = value;
    }
  }

  public MsgBattlePrisoner Prisoner {
    get {
      return _prisoner;
    }
    set {
      __isset.prisoner = true;
      _prisoner = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    String _schema_v  = null;

    // With use_schema the JSON keys are the Thrift field ids "1" and "2"; otherwise they are the
    // field names, so the same data can arrive in either shape.
    if  (use_schema)
    {
      _schema_v = "1";
      } else {
      _schema_v = "hero_id_capturer";
    }
    if (_v_a_l_u_e[_schema_v] != null)
    {
      __isset.hero_id_capturer = true;
      Hero_id_capturer = (string)_v_a_l_u_e[_schema_v];
    }

    if  (use_schema)
    {
      _schema_v = "2";
      } else {
      _schema_v = "prisoner";
    }
    // A null value here leaves Prisoner and its flag untouched, so a previously read prisoner
    // survives a second Read.
    if (_v_a_l_u_e[_schema_v] != null)
    {
      __isset.prisoner = true;
      Prisoner = new MsgBattlePrisoner();
      Prisoner.Read(_v_a_l_u_e[_schema_v], use_schema);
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
      // Unknown ids and ids arriving with an unexpected wire type are skipped rather than
      // rejected, so data written with extra fields still parses.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.String) {
            Hero_id_capturer = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            Prisoner = new MsgBattlePrisoner();
            Prisoner.Read(iprot);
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
    TStruct struc = new TStruct("MsgBattlePrisonerInfo");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Assigning null through the property still sets the flag, so this null check is what keeps
    // such a field off the wire.
    if (Hero_id_capturer != null && __isset.hero_id_capturer) {
      field.Name = "hero_id_capturer";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id_capturer);
      oprot.WriteFieldEnd();
    }
    if (Prisoner != null && __isset.prisoner) {
      field.Name = "prisoner";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Prisoner.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgBattlePrisonerInfo(");
    __sb.Append("Hero_id_capturer: ");
    __sb.Append(Hero_id_capturer);
    __sb.Append(",Prisoner: ");
    __sb.Append(Prisoner== null ? "<null>" : Prisoner.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone()
  {
      // The copy is shallow: both objects share one Prisoner instance, while the Isset struct is
      // copied by value.
      return MemberwiseClone();
  }

  private String _hero_id_capturer;
  private MsgBattlePrisoner _prisoner;
}
