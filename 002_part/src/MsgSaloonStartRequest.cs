/*
 * Carries two strings, Mission_id (field 1) and Hero_id (field 2), and converts them between
 * objects, LitJson data and a Thrift protocol stream. Setters and both Read methods raise flags in
 * __isset, and Write sends a field only when it is both flagged and non-null. A request with no
 * IDs set therefore writes just the struct and its Stop marker.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgSaloonStartRequest : TBase
{
  private string _mission_id;
  private string _hero_id;

  public string Mission_id
  {
    get
    {
      return _mission_id;
    }
    set
    {
      __isset.mission_id = true;
      this._mission_id = value;
    }
  }

  public string Hero_id
  {
    get
    {
      return _hero_id;
    }
    set
    {
      __isset.hero_id = true;
      this._hero_id = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool mission_id;
    public bool hero_id;
  }

  /// <summary>
  /// Keys are "1" and "2" when use_schema is true, otherwise "mission_id" and "hero_id". For
  /// example, {"hero_id": "h7"} read without the schema sets only Hero_id and its flag.
  /// </summary>
  public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_n_a_m_e_;

    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"1";
    }
    else
    {
      _v_n_a_m_e_ = @"mission_id";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.mission_id = true;
      _mission_id = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
    if( use_schema == true )
    {
      _v_n_a_m_e_ = @"2";
    }
    else
    {
      _v_n_a_m_e_ = @"hero_id";
    }
    if( (object)_v_a_l_u_e[_v_n_a_m_e_] != null )
    {
      __isset.hero_id = true;
      _hero_id = (string)_v_a_l_u_e[_v_n_a_m_e_];
    }
  }

  /// <summary>
  /// Fields may arrive in any order. Each known ID of type String is read through its property,
  /// while other IDs or types are skipped and leave the current values in place.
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
          if (field.Type == TType.String) {
            Mission_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Hero_id = iprot.ReadString();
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
    TStruct struc = new TStruct("MsgSaloonStartRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Setting Mission_id to null still raises the flag, but the null check keeps the field off the
    // wire.
    if (Mission_id != null && __isset.mission_id) {
      field.Name = "mission_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Mission_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_id != null && __isset.hero_id) {
      field.Name = "hero_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Hero_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// A null ID adds nothing after its label, for example "MsgSaloonStartRequest(Mission_id:
  /// m1,Hero_id: )".
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgSaloonStartRequest(");
    __sb.Append("Mission_id: ");
    __sb.Append(Mission_id);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
