/// <summary>
/// Holds an optional task and hero pair and converts it to and from Thrift protocols and LitJson
/// trees. The setters mark __isset flags, and Write checks each flag together with null, so only
/// assigned, non-null fields are written. Reading from a protocol loops over fields until Stop,
/// picks by field ID 1 or 2, and skips anything else or anything of the wrong type. The JSON Read
/// uses numeric keys when use_schema is true and field names otherwise.
/// </summary>
[System.Serializable]
public class MsgSaloonStartResponse : Thrift.Protocol.TBase {
  private MsgTask _task;
  private MsgHero _hero;
  public MsgSaloonStartResponse() {
  }

  public MsgTask Task {
    get {
      return _task;
    }
    set {
      __isset.task = true;
      this._task = value;
    }
  }

  public MsgHero Hero {
    get {
      return _hero;
    }
    set {
      __isset.hero = true;
      this._hero = value;
    }
  }

  /// <summary>
  /// Flags set by the property setters and both Read paths; nothing here clears them, so assigning
  /// null leaves a flag true, and Write still leaves that field out because it also checks for
  /// null.
  /// </summary>
  public Isset __isset;
  [System.Serializable]
  public struct Isset {
    public bool task;
    public bool hero;
  }

  public void Read(LitJson.JsonData _v_a_l_u_e, bool use_schema) {
    string _field;
    // With use_schema the key is the Thrift field ID as text, e.g. "1" for task; without it, the
    // key is the field name.
    if(use_schema) {
    _field = "1";
    } else {
      _field = "task";
    }
    // A missing key leaves Task and its flag as they were before the call.
    if( _v_a_l_u_e[_field] != null)
    {
      __isset.task = true;
      this.Task = new MsgTask();
      this.Task.Read(_v_a_l_u_e[_field], use_schema);
    }
    if(use_schema) {
    _field = "2";
    } else {
      _field = "hero";
    }
    if( _v_a_l_u_e[_field] != null)
    {
      __isset.hero = true;
      this.Hero = new MsgHero();
      this.Hero.Read(_v_a_l_u_e[_field], use_schema);
    }
  }

  public void Read (Thrift.Protocol.TProtocol iprot) {
    Thrift.Protocol.TField field;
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
	  // A field 1 of another type is skipped instead of causing an error, and Task keeps its
	  // earlier value.
	  if (field.Type == Thrift.Protocol.TType.Struct) {
                  Task = new MsgTask();
                  Task.Read(iprot);
	  } else { 
	    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
	  }
          break;
        case 2:
	  if (field.Type == Thrift.Protocol.TType.Struct) {
                  Hero = new MsgHero();
                  Hero.Read(iprot);
	  } else { 
	    Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
	  }
          break;
        default: 
          Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(Thrift.Protocol.TProtocol oprot) {
    Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgSaloonStartResponse");
    oprot.WriteStructBegin(struc);
    Thrift.Protocol.TField field = new Thrift.Protocol.TField();
    if (Task != null && __isset.task) {
      field.Name = "task";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Task.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = Thrift.Protocol.TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // This Stop marker is what ends the field loop in the protocol Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgSaloonStartResponse(");
    __sb.Append("Task: ");__sb.Append(Task== null ? "<null>" : Task.ToString());
    __sb.Append(",Hero: ");__sb.Append(Hero== null ? "<null>" : Hero.ToString());
    __sb.Append(")");
    return __sb.ToString();
  }

}
