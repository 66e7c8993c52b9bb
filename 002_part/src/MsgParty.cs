/*
 * Holds a party record of five optional fields and converts it to and from two formats: a LitJson
 * tree keyed either by field names or by numeric field ids as strings, and a Thrift protocol
 * stream. Each property setter and both Read methods raise the matching Isset flag, and Write
 * emits only flagged fields. A field therefore counts as present only after it has been set or
 * read. Clone gives a shallow copy, so copies share one hero id list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgParty : TBase, ICloneable
{
  private string _area_name;
  private string _field_id;
  private List<string> _hero_ids;
  private int _recover_ap_cost;
  private string _area_id;

  /// <summary>
  /// Records which fields were assigned. Write checks these flags rather than the values, so a
  /// reference field set to null stays flagged but is still dropped by its null check.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool area_name;
    public bool field_id;
    public bool hero_ids;
    public bool recover_ap_cost;
    public bool area_id;
  }

  public MsgParty()
  {
  }

  public string Area_name
  {
    get
    {
      return _area_name;
    }
    set
    {
      __isset.area_name = true;
      this._area_name = value;
    }
  }

  public string Field_id
  {
    get
    {
      return _field_id;
    }
    set
    {
      __isset.field_id = true;
      this._field_id = value;
    }
  }

  public List<string> Hero_ids
  {
    get
    {
      return _hero_ids;
    }
    set
    {
      __isset.hero_ids = true;
      this._hero_ids = value;
    }
  }

  public int Recover_ap_cost
  {
    get
    {
      return _recover_ap_cost;
    }
    set
    {
      __isset.recover_ap_cost = true;
      this._recover_ap_cost = value;
    }
  }

  public string Area_id
  {
    get
    {
      return _area_id;
    }
    set
    {
      __isset.area_id = true;
      this._area_id = value;
    }
  }

  /// <summary>
  /// With use_schema true the keys are the Thrift field ids "1" to "5"; otherwise they are the
  /// field names. A key whose value compares equal to null is skipped, so that field and its flag
  /// keep their previous state and an existing object is merged into rather than reset.
  /// </summary>
  public void Read (JsonData _v_a_l_u_e, bool use_schema) {
    string areaNameKey = null;
    if (use_schema) {
      areaNameKey = "1";
    } else {
      areaNameKey = "area_name";
    }
    if (_v_a_l_u_e[areaNameKey] != null) {
      __isset.area_name = true;
      _area_name = (string)_v_a_l_u_e[areaNameKey];
    }
    string fieldIdKey = null;
    if (use_schema) {
      fieldIdKey = "2";
    } else {
      fieldIdKey = "field_id";
    }
    if (_v_a_l_u_e[fieldIdKey] != null) {
      __isset.field_id = true;
      _field_id = (string)_v_a_l_u_e[fieldIdKey];
    }
    string heroIdsKey = null;
    if (use_schema) {
      heroIdsKey = "3";
    } else {
      heroIdsKey = "hero_ids";
    }
    if (_v_a_l_u_e[heroIdsKey] != null) {
      __isset.hero_ids = true;
      // The list is rebuilt rather than appended to, so ids from an earlier read are dropped. For
      // example, ["a","b"] yields a two-element list.
      Hero_ids = new List<string>();
      JsonData heroIdsArray = _v_a_l_u_e[heroIdsKey];
      for (int heroIndex = 0; heroIndex < heroIdsArray.Count; heroIndex ++) {
        Hero_ids.Add((string)heroIdsArray[heroIndex]);
      }
    }
    string recoverApCostKey = null;
    if (use_schema) {
      recoverApCostKey = "4";
    } else {
      recoverApCostKey = "recover_ap_cost";
    }
    if (_v_a_l_u_e[recoverApCostKey] != null) {
      __isset.recover_ap_cost = true;
      // The explicit JsonData-to-int cast expects the JSON value to be an integer.
      _recover_ap_cost = (int)_v_a_l_u_e[recoverApCostKey];
    }
    string areaIdKey = null;
    if (use_schema) {
      areaIdKey = "5";
    } else {
      areaIdKey = "area_id";
    }
    if (_v_a_l_u_e[areaIdKey] != null) {
      __isset.area_id = true;
      _area_id = (string)_v_a_l_u_e[areaIdKey];
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker and matches each one by numeric ID. A known ID arriving
  /// with an unexpected wire type is skipped, as is any unknown ID, so extra fields from a sender
  /// do not break the read. Fields absent from the stream keep their prior values and flags.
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
          if (field.Type == TType.String) {
            Area_name = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Field_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.List) {
            {
              // The count in the list header drives the loop. ReadListEnd must follow the loop to
              // keep the protocol position in step.
              Hero_ids = new List<string>();
              TList _list22 = iprot.ReadListBegin();
              for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
              {
                string _elem24 = default(string);
                _elem24 = iprot.ReadString();
                Hero_ids.Add(_elem24);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Recover_ap_cost = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.String) {
            Area_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      // Runs for skipped fields too, so every ReadFieldBegin is paired.
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  /// <summary>
  /// Writes each flagged field with its ID, name and type, then a field stop, which is the marker
  /// the Read loop waits for.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct _struct29 = new TStruct("MsgParty");
    oprot.WriteStructBegin(_struct29);
    // A single TField is reused, so each block must overwrite Name, Type and ID before
    // WriteFieldBegin.
    TField _field30f = new TField();
    if (Area_name != null && __isset.area_name) {
      _field30f.Name = "area_name";
      _field30f.Type = TType.String;
      _field30f.ID = (short)1;
      oprot.WriteFieldBegin(_field30f);
      oprot.WriteString(Area_name);
      oprot.WriteFieldEnd();
    }
    if (Field_id != null && __isset.field_id) {
      _field30f.Name = "field_id";
      _field30f.Type = TType.String;
      _field30f.ID = (short)2;
      oprot.WriteFieldBegin(_field30f);
      oprot.WriteString(Field_id);
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      _field30f.Name = "hero_ids";
      _field30f.Type = TType.List;
      _field30f.ID = (short)3;
      oprot.WriteFieldBegin(_field30f);
      {
        // The header carries the element type and count. Three hero ids produce a String, 3 header
        // followed by three strings.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter33 in Hero_ids)
        {
          oprot.WriteString(_iter33);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // An int cannot be null, so only the flag decides. An explicitly set cost of 0 is written, but
    // a never-set cost is not.
    if (__isset.recover_ap_cost) {
      _field30f.Name = "recover_ap_cost";
      _field30f.Type = TType.I32;
      _field30f.ID = (short)4;
      oprot.WriteFieldBegin(_field30f);
      oprot.WriteI32(Recover_ap_cost);
      oprot.WriteFieldEnd();
    }
    if (Area_id != null && __isset.area_id) {
      _field30f.Name = "area_id";
      _field30f.Type = TType.String;
      _field30f.ID = (short)5;
      oprot.WriteFieldBegin(_field30f);
      oprot.WriteString(Area_id);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Null fields append nothing. Hero_ids appends the list's type name, not its elements.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgParty(");
    __sb.Append("Area_name: ");
    __sb.Append(Area_name);
    __sb.Append(",Field_id: ");
    __sb.Append(Field_id);
    __sb.Append(",Hero_ids: ");
    __sb.Append(Hero_ids);
    __sb.Append(",Recover_ap_cost: ");
    __sb.Append(Recover_ap_cost);
    __sb.Append(",Area_id: ");
    __sb.Append(Area_id);
    __sb.Append(")");
    return __sb.ToString();
  }

  public object Clone() {
    return MemberwiseClone();
  }

}
