/*
 * Describes one cost entry with a type, an id, a needed count, a held count and a display name,
 * along with a presence flag for each field. Values are loaded either from LitJson data, keyed by
 * field number when use_schema is true and by field name otherwise, or from a Thrift protocol
 * stream. Write emits them in field-number order from 1 to 5. Setting any property raises its
 * flag, and Write checks those flags to decide which fields go out. Clone gives callers a shallow,
 * independent instance.
 */
using System;
using System.Text;
using LitJson;
using Thrift; 
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgCost : TBase, System.ICloneable
{
  private string _type_cost;
  private string _cost_id;
  private int _need_count;
  private int _have_count;
  private string _cost_name;

  /// <summary>
  /// Need_count and Have_count are ints, so their flags are the only way to tell an unset value
  /// from a real zero; the string fields also need a non-null value to be written.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool type_cost;
    public bool cost_id;
    public bool need_count;
    public bool have_count;
    public bool cost_name;
  }

  #region MsgCost construct
  public MsgCost() {
  }
  #endregion


  public string Type_cost
  {
    get
    {
      return _type_cost;
    }
    set
    {
      __isset.type_cost = true;
      this._type_cost = value;
    }
  }

  public string Cost_id
  {
    get
    {
      return _cost_id;
    }
    set
    {
      __isset.cost_id = true;
      this._cost_id = value;
    }
  }

  public int Need_count
  {
    get
    {
      return _need_count;
    }
    set
    {
      __isset.need_count = true;
      this._need_count = value;
    }
  }

  public int Have_count
  {
    get
    {
      return _have_count;
    }
    set
    {
      __isset.have_count = true;
      this._have_count = value;
    }
  }

  public string Cost_name
  {
    get
    {
      return _cost_name;
    }
    set
    {
      __isset.cost_name = true;
      this._cost_name = value;
    }
  }

  #region Read Write
  /// <summary>
  /// Each of the five fields is looked up by its number ("1" to "5") or by its name, and is
  /// assigned only when the entry is non-null, so an absent value leaves both the field and its
  /// flag unchanged. The property setter raises the flag again after the explicit assignment.
  /// </summary>
  public void Read ( JsonData _v_a_l_u_e, bool use_schema){
    string _idx_type_cost = null;
    if (use_schema) {
      _idx_type_cost = "1";
    }
    else {
      _idx_type_cost = "type_cost";
    }
    if ((object)_v_a_l_u_e[_idx_type_cost] != null) {
      __isset.type_cost = true;
      Type_cost = (string)_v_a_l_u_e[_idx_type_cost];
    }
    string _idx_cost_id = null;
    if (use_schema) {
      _idx_cost_id = "2";
    }
    else {
      _idx_cost_id = "cost_id";
    }
    if ((object)_v_a_l_u_e[_idx_cost_id] != null) {
      __isset.cost_id = true;
      Cost_id = (string)_v_a_l_u_e[_idx_cost_id];
    }
    string _idx_need_count = null;
    if (use_schema) {
      _idx_need_count = "3";
    }
    else {
      _idx_need_count = "need_count";
    }
    if ((object)_v_a_l_u_e[_idx_need_count] != null) {
      __isset.need_count = true;
      // The int fields are read through JsonData's explicit conversion to int.
      Need_count = (int)_v_a_l_u_e[_idx_need_count];
    }
    string _idx_have_count = null;
    if (use_schema) {
      _idx_have_count = "4";
    }
    else {
      _idx_have_count = "have_count";
    }
    if ((object)_v_a_l_u_e[_idx_have_count] != null) {
      __isset.have_count = true;
      Have_count = (int)_v_a_l_u_e[_idx_have_count];
    }
    string _idx_cost_name = null;
    if (use_schema) {
      _idx_cost_name = "5";
    }
    else {
      _idx_cost_name = "cost_name";
    }
    if ((object)_v_a_l_u_e[_idx_cost_name] != null) {
      __isset.cost_name = true;
      Cost_name = (string)_v_a_l_u_e[_idx_cost_name];
    }
  }

  /// <summary>
  /// Field IDs 1, 2 and 5 expect String, and IDs 3 and 4 expect I32. A mismatched type or an
  /// unknown ID is skipped, which consumes that field's bytes and keeps the stream aligned for the
  /// next field header.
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
            Type_cost = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Cost_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            Need_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Have_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Cost_name = iprot.ReadString();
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
  /// Example: if only Cost_id = "gold" and Need_count = 0 were set, the output holds field 2, then
  /// field 3 with value 0, then the stop marker; Type_cost, Have_count and Cost_name are left out.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgCost");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Type_cost != null && __isset.type_cost) {
      field.Name = "type_cost";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Type_cost);
      oprot.WriteFieldEnd();
    }
    if (Cost_id != null && __isset.cost_id) {
      field.Name = "cost_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Cost_id);
      oprot.WriteFieldEnd();
    }
    // Counts have no null check, so a raised flag is enough, and an explicitly set 0 is still
    // written.
    if (__isset.need_count) {
      field.Name = "need_count";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Need_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.have_count) {
      field.Name = "have_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Have_count);
      oprot.WriteFieldEnd();
    }
    if (Cost_name != null && __isset.cost_name) {
      field.Name = "cost_name";
      field.Type = TType.String;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Cost_name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag says, so an unset count shows as 0 and an unset string
  /// shows as empty text.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgCost(");
    __sb.Append("Type_cost: ");
    __sb.Append(Type_cost);
    __sb.Append(",Cost_id: ");
    __sb.Append(Cost_id);
    __sb.Append(",Need_count: ");
    __sb.Append(Need_count);
    __sb.Append(",Have_count: ");
    __sb.Append(Have_count);
    __sb.Append(",Cost_name: ");
    __sb.Append(Cost_name);
    __sb.Append(")");
    return __sb.ToString();
  }

  #endregion

  
  /// <summary>
  /// MemberwiseClone copies the fields and the Isset struct by value, so the clone's flags and
  /// counts change independently of the original. The strings are shared, but strings cannot be
  /// mutated.
  /// </summary>
  public object Clone() {
    return MemberwiseClone();
  }
  

}
