/*
 * Defines four Thrift message classes for the conquest feature: the attack response, the camp, the
 * defense response and the fort. Each class can be filled in three ways: from LitJson data keyed
 * either by field name or by field number, from a Thrift protocol stream, or by property setters.
 * Each property setter raises a matching flag in the class's `Isset` struct, and `Write` uses
 * those flags to decide which fields go on the wire. Nested messages and list elements are read
 * and written by calling their own `Read`/`Write` on the same input or protocol, so one call walks
 * the whole object tree.
 */
using Thrift.Protocol;

/// <summary>
/// Response with thirteen optional fields numbered 1 to 13, each holding a struct, a list of
/// structs, an int or a string. Every field is optional. A field left unassigned keeps its flag
/// false and is omitted by `Write`.
/// </summary>
[System.Serializable]
public class MsgConquestAttackResponse : Thrift.Protocol.TBase
{
    /// <summary>
    /// Backing fields for properties 1 to 7. `Read` from JSON assigns them directly and raises
    /// their flags by hand. Code that assigns them outside the properties must raise the flag too,
    /// or `Write` will drop the value.
    /// </summary>
    private MsgConquest _conquest;
    private System.Collections.Generic.List<MsgConquestArea> _areas;
    private MsgConquestReport _report;
    private MsgLord _lord;
    private System.Collections.Generic.List<MsgHero> _heroes;
    private MsgScene _scene;
    private int _attack_count_bonus;
    private string _fort_id;
    /// <summary>
    /// Setting this property, even to null, raises `__isset.fort_id`. A null value is still omitted
    /// by `Write`, because `Write` also checks for null.
    /// </summary>
    public string Fort_id
    {
      get
      {
        return _fort_id;
      }
      set
      {
        __isset.fort_id = true;
        this._fort_id = value;
      }
    }

    private string _id;
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    private MsgFort _fort;
    public MsgFort Fort
    {
      get
      {
        return _fort;
      }
      set
      {
        __isset.fort = true;
        this._fort = value;
      }
    }

    private string _type_fort;
    public string Type_fort
    {
      get
      {
        return _type_fort;
      }
      set
      {
        __isset.type_fort = true;
        this._type_fort = value;
      }
    }

    private MsgConquest _conquest_other;
    public MsgConquest Conquest_other
    {
      get
      {
        return _conquest_other;
      }
      set
      {
        __isset.conquest_other = true;
        this._conquest_other = value;
      }
    }

    private string _result;
    public string Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

    /// <summary>
    /// One flag per field, telling whether it has been assigned. For the int field, a false flag is
    /// the only way to tell "absent" from a real 0.
    /// </summary>
    public Isset __isset;

    [System.Serializable]
    public struct Isset {
        public bool conquest;
        public bool areas;
        public bool report;
        public bool lord;
        public bool heroes;
        public bool scene;
        public bool attack_count_bonus;
      public bool fort_id;
      public bool id;
      public bool fort;
      public bool type_fort;
      public bool conquest_other;
      public bool result;
    }

    /// <summary>
    /// Leaves every field null or 0 and every flag false, so `Write` on a fresh instance emits only
    /// the stop marker and the struct end.
    /// </summary>
    public MsgConquestAttackResponse() {
    }

    public MsgConquest Conquest
    {
        get
        {
            return _conquest;
        }
        set
        {
            __isset.conquest = true;
            this._conquest = value;
        }
    }

    public System.Collections.Generic.List<MsgConquestArea> Areas
    {
        get
        {
            return _areas;
        }
        set
        {
            __isset.areas = true;
            this._areas = value;
        }
    }

    public MsgConquestReport Report
    {
        get
        {
            return _report;
        }
        set
        {
            __isset.report = true;
            this._report = value;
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

    public System.Collections.Generic.List<MsgHero> Heroes
    {
        get
        {
            return _heroes;
        }
        set
        {
            __isset.heroes = true;
            this._heroes = value;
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
    /// Unlike the reference fields, this int has no null state. `Write` emits it whenever its flag
    /// is true, even when the value is 0.
    /// </summary>
    public int Attack_count_bonus
    {
        get
        {
            return _attack_count_bonus;
        }
        set
        {
            __isset.attack_count_bonus = true;
            this._attack_count_bonus = value;
        }
    }


    /// <summary>
    /// Fills fields from a LitJson object. `use_schema` picks the key style for every field. True
    /// uses the numeric field id as a string key, for example "7" for the attack count bonus. False
    /// uses the snake_case name. The same flag is passed to every nested `Read`, so the whole tree
    /// must use one key style. Only entries that are non-null raise flags. Others keep whatever
    /// value they had before the call.
    /// </summary>
    public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
    {
      string __n_a_m_e = null;
      // The numeric keys match the Thrift field ids used by the protocol `Read` and `Write` below.
      // So "1" and id 1 both mean the conquest struct.
      if (use_schema) { __n_a_m_e = "1"; } else { __n_a_m_e = "conquest"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.conquest = true;
        this._conquest = new MsgConquest();
        this._conquest.Read (_v_a_l_u_e[__n_a_m_e], use_schema);
      }
      if (use_schema) { __n_a_m_e = "2"; } else { __n_a_m_e = "areas"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.areas = true;
        // A new list replaces any previous one rather than appending. Elements are added in array
        // index order, so order survives a JSON round trip. An empty JSON array yields an empty
        // list with the flag raised.
        this._areas = new System.Collections.Generic.List<MsgConquestArea>();
        LitJson.JsonData _e_l_e_m_e_n_t_s = _v_a_l_u_e[__n_a_m_e];
        for (int _i = 0; _i < _e_l_e_m_e_n_t_s.Count; _i++) {
          MsgConquestArea  _e_l_e_m_e_n_t;
          _e_l_e_m_e_n_t = new MsgConquestArea();
          _e_l_e_m_e_n_t.Read (_e_l_e_m_e_n_t_s[_i], use_schema);
          this._areas.Add(_e_l_e_m_e_n_t);
        }
      }
      if (use_schema) { __n_a_m_e = "3"; } else { __n_a_m_e = "report"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.report = true;
        this._report = new MsgConquestReport();
        this._report.Read (_v_a_l_u_e[__n_a_m_e], use_schema);
      }
      if (use_schema) { __n_a_m_e = "4"; } else { __n_a_m_e = "lord"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.lord = true;
        this._lord = new MsgLord();
        this._lord.Read (_v_a_l_u_e[__n_a_m_e], use_schema);
      }
      if (use_schema) { __n_a_m_e = "5"; } else { __n_a_m_e = "heroes"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.heroes = true;
        this._heroes = new System.Collections.Generic.List<MsgHero>();
        LitJson.JsonData _e_l_e_m_e_n_t_s = _v_a_l_u_e[__n_a_m_e];
        for (int _i = 0; _i < _e_l_e_m_e_n_t_s.Count; _i++) {
          MsgHero  _e_l_e_m_e_n_t;
          _e_l_e_m_e_n_t = new MsgHero();
          _e_l_e_m_e_n_t.Read (_e_l_e_m_e_n_t_s[_i], use_schema);
          this._heroes.Add(_e_l_e_m_e_n_t);
        }
      }
      if (use_schema) { __n_a_m_e = "6"; } else { __n_a_m_e = "scene"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.scene = true;
        this._scene = new MsgScene();
        this._scene.Read (_v_a_l_u_e[__n_a_m_e], use_schema);
      }
      if (use_schema) { __n_a_m_e = "7"; } else { __n_a_m_e = "attack_count_bonus"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.attack_count_bonus = true;
        // Relies on LitJson's explicit conversion to int, which needs the stored value to be an
        // int.
        this._attack_count_bonus = (int) _v_a_l_u_e[__n_a_m_e];
      }
      // Fields 8 to 13 are assigned through their properties, whose setters raise the flags. The
      // end state matches the direct assignments used for fields 1 to 7.
      string fort_id_key = use_schema ? "8" : "fort_id";
      if (_v_a_l_u_e[fort_id_key] != null) {
        Fort_id = (string)_v_a_l_u_e[fort_id_key];
      }
      string id_key = use_schema ? "9" : "id";
      if (_v_a_l_u_e[id_key] != null) {
        Id = (string)_v_a_l_u_e[id_key];
      }
      string fort_key = use_schema ? "10" : "fort";
      if (_v_a_l_u_e[fort_key] != null) {
        // The new `MsgFort` is assigned before it is read. Its flag is therefore raised even if
        // the nested `Read` stops partway.
        Fort = new MsgFort();
        Fort.Read(_v_a_l_u_e[fort_key], use_schema);
      }
      string type_fort_key = use_schema ? "11" : "type_fort";
      if (_v_a_l_u_e[type_fort_key] != null) {
        Type_fort = (string)_v_a_l_u_e[type_fort_key];
      }
      string conquest_other_key = use_schema ? "12" : "conquest_other";
      if (_v_a_l_u_e[conquest_other_key] != null) {
        Conquest_other = new MsgConquest();
        Conquest_other.Read(_v_a_l_u_e[conquest_other_key], use_schema);
      }
      string result_key = use_schema ? "13" : "result";
      if (_v_a_l_u_e[result_key] != null) {
        Result = (string)_v_a_l_u_e[result_key];
      }
    }
    /// <summary>
    /// Reads fields in whatever order the stream presents them, until the stop marker. A field id
    /// seen twice replaces the earlier value. For example, two "areas" lists leave only the second,
    /// because each occurrence builds a new list.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass consumes one field header. The `Stop` type marks the end of this struct's
        // fields.
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // Dispatch is on field id, and the declared wire type is then checked. A field whose type
        // does not match is skipped, so its property and flag stay untouched.
        switch (field.ID)
        {
          case 1:
            // Assigning through the property raises the flag before the nested struct is read from
            // the same protocol position.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Conquest = new MsgConquest();
              Conquest.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              Areas = new System.Collections.Generic.List<MsgConquestArea>();
              // The list header gives the element count. Exactly that many `MsgConquestArea`
              // structs are read in sequence, and `ReadListEnd` is called to close the list.
              TList _list_0 = iprot.ReadListBegin();
              for( int _i_1 = 0; _i_1 < _list_0.Count; ++_i_1)
              {
                MsgConquestArea _elem2;
                _elem2 = new MsgConquestArea();
                _elem2 = new MsgConquestArea();
                _elem2.Read(iprot);
                Areas.Add(_elem2);
              }
              iprot.ReadListEnd();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Report = new MsgConquestReport();
              Report.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Lord = new MsgLord();
              Lord.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              Heroes = new System.Collections.Generic.List<MsgHero>();
              TList _list_3 = iprot.ReadListBegin();
              for( int _i_4 = 0; _i_4 < _list_3.Count; ++_i_4)
              {
                MsgHero _elem5;
                _elem5 = new MsgHero();
                _elem5 = new MsgHero();
                _elem5.Read(iprot);
                Heroes.Add(_elem5);
              }
              iprot.ReadListEnd();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Scene = new MsgScene();
              Scene.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            // An I32 is read straight into the property. A value sent as any other integer width
            // takes the skip branch and is lost.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Attack_count_bonus = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.String) {
              Fort_id = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.Struct) {
              Fort = new MsgFort();
              Fort.Read(iprot);
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.String) {
              Type_fort = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.Struct) {
              Conquest_other = new MsgConquest();
              Conquest_other.Read(iprot);
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.String) {
              Result = iprot.ReadString();
            } else {
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown ids, such as fields added by a newer sender, are skipped whole by
          // `TProtocolUtil.Skip`. The rest of the struct still reads correctly.
          default:
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes every field, whether it was read or skipped, to keep protocol framing balanced.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the set fields in ascending id order (1 to 13), then a stop marker. The output can be
    /// read back by the protocol `Read` above.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("MsgConquestAttackResponse");
      oprot.WriteStructBegin(struc);
      // One `TField` is reused for every field. Name, type and id are all overwritten before each
      // `WriteFieldBegin`, so no value carries over between fields.
      TField field = new TField();
      // A reference field is written only when its flag is true and its value is non-null. A
      // property set to null is therefore left out instead of being written as an empty field.
      if (Conquest != null && __isset.conquest) {
        field.Name = "conquest";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Conquest.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Areas != null && __isset.areas) {
        field.Name = "areas";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The list header records the element type as `Struct` and the current count. Each
          // element then writes itself. An empty but set list is written with count 0.
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, Areas.Count));
          foreach (MsgConquestArea _iter6 in Areas)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Report != null && __isset.report) {
        field.Name = "report";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        Report.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Lord != null && __isset.lord) {
        field.Name = "lord";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        Lord.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Heroes != null && __isset.heroes) {
        field.Name = "heroes";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, Heroes.Count));
          foreach (MsgHero _iter7 in Heroes)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Scene != null && __isset.scene) {
        field.Name = "scene";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        Scene.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // The int field is gated by its flag alone. After `Attack_count_bonus = 0` a 0 is written,
      // while an untouched instance writes nothing.
      if (__isset.attack_count_bonus) {
        field.Name = "attack_count_bonus";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Attack_count_bonus);
        oprot.WriteFieldEnd();
      }
      if (Fort_id != null && __isset.fort_id) {
        field.Name = "fort_id";
        field.Type = TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Fort_id);
        oprot.WriteFieldEnd();
      }
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Fort != null && __isset.fort) {
        field.Name = "fort";
        field.Type = TType.Struct;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        Fort.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Type_fort != null && __isset.type_fort) {
        field.Name = "type_fort";
        field.Type = TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_fort);
        oprot.WriteFieldEnd();
      }
      if (Conquest_other != null && __isset.conquest_other) {
        field.Name = "conquest_other";
        field.Type = TType.Struct;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        Conquest_other.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Result != null && __isset.result) {
        field.Name = "result";
        field.Type = TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Result);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the read loop on the receiving side. Without it, a reader
      // would run into the bytes that follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line description of properties 1 to 7. Nested structs use their own `ToString`,
    /// and a null struct prints as "&lt;null&gt;".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgConquestAttackResponse(");
      __sb.Append("Conquest: ");
      __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
      __sb.Append(",Areas: ");
      // `List<T>` does not override `ToString`, so this appends the list's type name rather than
      // its elements.
      __sb.Append(Areas);
      __sb.Append(",Report: ");
      __sb.Append(Report== null ? "<null>" : Report.ToString());
      __sb.Append(",Lord: ");
      __sb.Append(Lord== null ? "<null>" : Lord.ToString());
      __sb.Append(",Heroes: ");
      __sb.Append(Heroes);
      __sb.Append(",Scene: ");
      __sb.Append(Scene== null ? "<null>" : Scene.ToString());
      __sb.Append(",Attack_count_bonus: ");
      // Appended whether or not the flag is set, so an unset bonus prints as 0.
      __sb.Append(Attack_count_bonus);
      __sb.Append(")");
      return __sb.ToString();
    }

}

/// <summary>
/// Small message with one string and four ints, numbered 1 to 5. `Clone` produces a shallow copy.
/// </summary>
[System.Serializable]
public class MsgConquestCamp : Thrift.Protocol.TBase, System.ICloneable
{
    private string _legion_id;
    private int _point;
    private int _conquest_count;
    private int _fort_defended;
    private int _fort_count;
    /// <summary>
    /// Flags are raised by the setters and by JSON `Read`. For the four ints, they decide whether
    /// `Write` emits a field at all.
    /// </summary>
    public Isset __isset;

    [System.Serializable]
    public struct Isset {
        public bool legion_id;
        public bool point;
        public bool conquest_count;
        public bool fort_defended;
        public bool fort_count;
    }

    public MsgConquestCamp() {
    }

    public string Legion_id
    {
        get
        {
            return _legion_id;
        }
        set
        {
            __isset.legion_id = true;
            this._legion_id = value;
        }
    }

    public int Point
    {
        get
        {
            return _point;
        }
        set
        {
            __isset.point = true;
            this._point = value;
        }
    }

    public int Conquest_count
    {
        get
        {
            return _conquest_count;
        }
        set
        {
            __isset.conquest_count = true;
            this._conquest_count = value;
        }
    }

    public int Fort_defended
    {
        get
        {
            return _fort_defended;
        }
        set
        {
            __isset.fort_defended = true;
            this._fort_defended = value;
        }
    }

    public int Fort_count
    {
        get
        {
            return _fort_count;
        }
        set
        {
            __isset.fort_count = true;
            this._fort_count = value;
        }
    }


    /// <summary>
    /// Same scheme as the other JSON readers: numeric keys "1" to "5" when `use_schema` is true,
    /// names otherwise. The string is taken by explicit conversion and the ints by LitJson's int
    /// conversion.
    /// </summary>
    public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
    {
      string __n_a_m_e = null;
      if (use_schema) { __n_a_m_e = "1"; } else { __n_a_m_e = "legion_id"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.legion_id = true;
        this._legion_id = (string) _v_a_l_u_e[__n_a_m_e];
      }
      if (use_schema) { __n_a_m_e = "2"; } else { __n_a_m_e = "point"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.point = true;
        this._point = (int) _v_a_l_u_e[__n_a_m_e];
      }
      if (use_schema) { __n_a_m_e = "3"; } else { __n_a_m_e = "conquest_count"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.conquest_count = true;
        this._conquest_count = (int) _v_a_l_u_e[__n_a_m_e];
      }
      if (use_schema) { __n_a_m_e = "4"; } else { __n_a_m_e = "fort_defended"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.fort_defended = true;
        this._fort_defended = (int) _v_a_l_u_e[__n_a_m_e];
      }
      if (use_schema) { __n_a_m_e = "5"; } else { __n_a_m_e = "fort_count"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.fort_count = true;
        this._fort_count = (int) _v_a_l_u_e[__n_a_m_e];
      }
    }
    /// <summary>
    /// Ids 1 to 5 are read only with their expected types (string for 1, I32 for 2 to 5). Anything
    /// else is skipped, and later duplicates overwrite earlier ones.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Legion_id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Point = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Conquest_count = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fort_defended = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Fort_count = iprot.ReadI32();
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
    /// `Legion_id` needs both its flag and a non-null value. Each int needs only its flag, so a set
    /// 0 is still sent.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("MsgConquestCamp");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Legion_id != null && __isset.legion_id) {
        field.Name = "legion_id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Legion_id);
        oprot.WriteFieldEnd();
      }
      // A point total of 0 is written only if it was assigned or read. A fresh object omits the
      // field.
      if (__isset.point) {
        field.Name = "point";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Point);
        oprot.WriteFieldEnd();
      }
      if (__isset.conquest_count) {
        field.Name = "conquest_count";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Conquest_count);
        oprot.WriteFieldEnd();
      }
      if (__isset.fort_defended) {
        field.Name = "fort_defended";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fort_defended);
        oprot.WriteFieldEnd();
      }
      if (__isset.fort_count) {
        field.Name = "fort_count";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Fort_count);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five properties regardless of flags. A null `Legion_id` appends nothing after its
    /// label, since appending a null string to a `StringBuilder` adds no characters.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgConquestCamp(");
      __sb.Append("Legion_id: ");
      __sb.Append(Legion_id);
      __sb.Append(",Point: ");
      __sb.Append(Point);
      __sb.Append(",Conquest_count: ");
      __sb.Append(Conquest_count);
      __sb.Append(",Fort_defended: ");
      __sb.Append(Fort_defended);
      __sb.Append(",Fort_count: ");
      __sb.Append(Fort_count);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// `MemberwiseClone` copies the `Isset` struct and the ints by value and shares the string
    /// reference. Strings are immutable, so the copy can be changed independently.
    /// </summary>
    public object Clone()
    {
      return MemberwiseClone();
    }

}

/// <summary>
/// Response holding one conquest struct (id 1) and two struct lists, areas (id 2) and legions (id
/// 3).
/// </summary>
[System.Serializable]
public class MsgConquestDefenseResponse : Thrift.Protocol.TBase
{
    private MsgConquest _conquest;
    private System.Collections.Generic.List<MsgConquestArea> _areas;
    private System.Collections.Generic.List<MsgLegion> _legions;
    public Isset __isset;

    [System.Serializable]
    public struct Isset {
        public bool conquest;
        public bool areas;
        public bool legions;
    }

    public MsgConquestDefenseResponse() {
    }

    public MsgConquest Conquest
    {
        get
        {
            return _conquest;
        }
        set
        {
            __isset.conquest = true;
            this._conquest = value;
        }
    }

    public System.Collections.Generic.List<MsgConquestArea> Areas
    {
        get
        {
            return _areas;
        }
        set
        {
            __isset.areas = true;
            this._areas = value;
        }
    }

    public System.Collections.Generic.List<MsgLegion> Legions
    {
        get
        {
            return _legions;
        }
        set
        {
            __isset.legions = true;
            this._legions = value;
        }
    }


    /// <summary>
    /// Key style comes from `use_schema` as in the other readers. Each list is rebuilt from scratch
    /// and filled in array order, with each element read with the same key style.
    /// </summary>
    public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
    {
      string __n_a_m_e = null;
      if (use_schema) { __n_a_m_e = "1"; } else { __n_a_m_e = "conquest"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.conquest = true;
        this._conquest = new MsgConquest();
        this._conquest.Read (_v_a_l_u_e[__n_a_m_e], use_schema);
      }
      if (use_schema) { __n_a_m_e = "2"; } else { __n_a_m_e = "areas"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.areas = true;
        this._areas = new System.Collections.Generic.List<MsgConquestArea>();
        LitJson.JsonData _e_l_e_m_e_n_t_s = _v_a_l_u_e[__n_a_m_e];
        for (int _i = 0; _i < _e_l_e_m_e_n_t_s.Count; _i++) {
          MsgConquestArea  _e_l_e_m_e_n_t;
          _e_l_e_m_e_n_t = new MsgConquestArea();
          _e_l_e_m_e_n_t.Read (_e_l_e_m_e_n_t_s[_i], use_schema);
          this._areas.Add(_e_l_e_m_e_n_t);
        }
      }
      if (use_schema) { __n_a_m_e = "3"; } else { __n_a_m_e = "legions"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.legions = true;
        this._legions = new System.Collections.Generic.List<MsgLegion>();
        LitJson.JsonData _e_l_e_m_e_n_t_s = _v_a_l_u_e[__n_a_m_e];
        for (int _i = 0; _i < _e_l_e_m_e_n_t_s.Count; _i++) {
          MsgLegion  _e_l_e_m_e_n_t;
          _e_l_e_m_e_n_t = new MsgLegion();
          _e_l_e_m_e_n_t.Read (_e_l_e_m_e_n_t_s[_i], use_schema);
          this._legions.Add(_e_l_e_m_e_n_t);
        }
      }
    }
    /// <summary>
    /// Accepts only a `Struct` for id 1 and a `List` for ids 2 and 3. The element type inside a
    /// list header is not checked here; each element is read as the expected struct.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Conquest = new MsgConquest();
              Conquest.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              Areas = new System.Collections.Generic.List<MsgConquestArea>();
              TList _list_0 = iprot.ReadListBegin();
              for( int _i_1 = 0; _i_1 < _list_0.Count; ++_i_1)
              {
                MsgConquestArea _elem2;
                _elem2 = new MsgConquestArea();
                _elem2 = new MsgConquestArea();
                _elem2.Read(iprot);
                Areas.Add(_elem2);
              }
              iprot.ReadListEnd();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              Legions = new System.Collections.Generic.List<MsgLegion>();
              TList _list_3 = iprot.ReadListBegin();
              for( int _i_4 = 0; _i_4 < _list_3.Count; ++_i_4)
              {
                MsgLegion _elem5;
                _elem5 = new MsgLegion();
                _elem5 = new MsgLegion();
                _elem5.Read(iprot);
                Legions.Add(_elem5);
              }
              iprot.ReadListEnd();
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
    /// Writes up to three fields in id order. Each is gated by flag and non-null, and each list is
    /// written with its header count followed by its elements.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("MsgConquestDefenseResponse");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Conquest != null && __isset.conquest) {
        field.Name = "conquest";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Conquest.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Areas != null && __isset.areas) {
        field.Name = "areas";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, Areas.Count));
          foreach (MsgConquestArea _iter6 in Areas)
          {
            _iter6.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The legion count in the header is taken from `Legions.Count` at write time. The list must
      // not change between the header and the loop, or the count would disagree with the elements
      // written.
      if (Legions != null && __isset.legions) {
        field.Name = "legions";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(Thrift.Protocol.TType.Struct, Legions.Count));
          foreach (MsgLegion _iter7 in Legions)
          {
            _iter7.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both lists are appended as objects, so their text is the `List&lt;T&gt;` type name rather
    /// than the elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgConquestDefenseResponse(");
      __sb.Append("Conquest: ");
      __sb.Append(Conquest== null ? "<null>" : Conquest.ToString());
      __sb.Append(",Areas: ");
      __sb.Append(Areas);
      __sb.Append(",Legions: ");
      __sb.Append(Legions);
      __sb.Append(")");
      return __sb.ToString();
    }

}

/// <summary>
/// Fort state: a string id (1), a defender struct (2), and current and maximum hp (3, 4).
/// </summary>
[System.Serializable]
public class MsgConquestFort : Thrift.Protocol.TBase, System.ICloneable
{
    private string _id;
    /// <summary>
    /// Reference to a nested member struct. `Clone` shares this instance between the original and
    /// the copy.
    /// </summary>
    private MsgLegionMember _defender;
    private int _hp;
    private int _hp_max;
    public Isset __isset;

    [System.Serializable]
    public struct Isset {
        public bool id;
        public bool defender;
        public bool hp;
        public bool hp_max;
    }

    public MsgConquestFort() {
    }

    public string Id
    {
        get
        {
            return _id;
        }
        set
        {
            __isset.id = true;
            this._id = value;
        }
    }

    public MsgLegionMember Defender
    {
        get
        {
            return _defender;
        }
        set
        {
            __isset.defender = true;
            this._defender = value;
        }
    }

    public int Hp
    {
        get
        {
            return _hp;
        }
        set
        {
            __isset.hp = true;
            this._hp = value;
        }
    }

    public int Hp_max
    {
        get
        {
            return _hp_max;
        }
        set
        {
            __isset.hp_max = true;
            this._hp_max = value;
        }
    }


    /// <summary>
    /// Numeric keys "1" to "4" or names, chosen by `use_schema`. The defender is read recursively
    /// with the same key style, and the two hp values need int entries.
    /// </summary>
    public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
    {
      string __n_a_m_e = null;
      if (use_schema) { __n_a_m_e = "1"; } else { __n_a_m_e = "id"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.id = true;
        this._id = (string) _v_a_l_u_e[__n_a_m_e];
      }
      if (use_schema) { __n_a_m_e = "2"; } else { __n_a_m_e = "defender"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.defender = true;
        this._defender = new MsgLegionMember();
        this._defender.Read (_v_a_l_u_e[__n_a_m_e], use_schema);
      }
      if (use_schema) { __n_a_m_e = "3"; } else { __n_a_m_e = "hp"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.hp = true;
        this._hp = (int) _v_a_l_u_e[__n_a_m_e];
      }
      if (use_schema) { __n_a_m_e = "4"; } else { __n_a_m_e = "hp_max"; }
      if (_v_a_l_u_e[__n_a_m_e] != null) {
        __isset.hp_max = true;
        this._hp_max = (int) _v_a_l_u_e[__n_a_m_e];
      }
    }
    /// <summary>
    /// Type checks mirror the field types: a string for id, a struct for defender, and I32 for both
    /// hp values. Mismatches and unknown ids are skipped without touching flags.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Defender = new MsgLegionMember();
              Defender.Read(iprot);
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Hp_max = iprot.ReadI32();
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
    /// Id and defender need a flag and a non-null value. The hp values need only their flags, so a
    /// fort with hp 0 that was explicitly set still sends 0.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("MsgConquestFort");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Defender != null && __isset.defender) {
        field.Name = "defender";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        Defender.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Because of this flag check, an unset `Hp` is absent on the wire rather than sent as 0. A
      // reader can use the flag to tell the two apart.
      if (__isset.hp) {
        field.Name = "hp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp);
        oprot.WriteFieldEnd();
      }
      if (__isset.hp_max) {
        field.Name = "hp_max";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Hp_max);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every property. The defender is shown through its own `ToString`, or "&lt;null&gt;"
    /// when absent, and unset hp values appear as 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgConquestFort(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Defender: ");
      __sb.Append(Defender== null ? "<null>" : Defender.ToString());
      __sb.Append(",Hp: ");
      __sb.Append(Hp);
      __sb.Append(",Hp_max: ");
      __sb.Append(Hp_max);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// A shallow copy. The ints and flags are copied, but the `Defender` object is shared. Changing
    /// `copy.Defender.X` is visible through the original, while assigning a new `Defender` to the
    /// copy is not.
    /// </summary>
    public object Clone()
    {
      return MemberwiseClone();
    }

}
