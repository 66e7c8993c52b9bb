/*
 * Holds a request made of two optional strings, a pick type and a hero id, and converts it between
 * a LitJson tree and Thrift protocols. Setters raise the matching __isset flag. Write sends a
 * string only when its flag is set and its value is non-null. Both readers leave fields missing
 * from the input untouched.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroSelectRequest : TBase
{
  private string _type_pick;
  private string _hero_id;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_pick;
    public bool hero_id;
  }

  public MsgHeroSelectRequest()
  {
  }

  public string Type_pick
  {
    get
    {
      return _type_pick;
    }
    set
    {
      __isset.type_pick = true;
      this._type_pick = value;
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

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_f_i_e_l_d = null;
    // Keys are "1" and "2" under use_schema, and "type_pick" and "hero_id" otherwise. For example,
    // {"1":"x"} under use_schema sets only Type_pick.
    if (use_schema)
      _v_f_i_e_l_d = "1";
    else
      _v_f_i_e_l_d = "type_pick";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.type_pick = true;
      // LitJson's explicit string conversion expects a JSON string under this key.
      this.Type_pick = (string)_v_a_l_u_e[_v_f_i_e_l_d];
    }
    if (use_schema)
      _v_f_i_e_l_d = "2";
    else
      _v_f_i_e_l_d = "hero_id";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.hero_id = true;
      this.Hero_id = (string)_v_a_l_u_e[_v_f_i_e_l_d];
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
          // A string field is accepted only with the String wire type; otherwise it is skipped and
          // the property keeps its earlier value.
          if (field.Type == TType.String) {
            this.Type_pick = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            this.Hero_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroSelectRequest");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty string is still written, because only null is excluded.
    if (Type_pick != null && __isset.type_pick) {
      field.Name = "type_pick";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_pick);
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

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSelectRequest(");
    __sb.Append("Type_pick: ");
    // A null string appends nothing, so an unset field shows as an empty value after its label.
    __sb.Append(Type_pick);
    __sb.Append(",Hero_id: ");
    __sb.Append(Hero_id);
    __sb.Append(")");
    return __sb.ToString();
  }

}
