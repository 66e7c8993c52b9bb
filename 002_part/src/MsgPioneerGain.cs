/*
 * Groups the values of one gain message: the strings Type_spawn_gain, Ticket_type and Message,
 * several integers, a flag, nested Visitor, Devan_elite and Gem records, lists of MsgEquip and
 * MsgPickResult, and a list of hero ID strings. It reads itself from LitJson data keyed either by
 * numeric field ID or by field name, reads from a Thrift protocol stream by field ID and wire
 * type, and writes back only the fields whose __isset flag is set. Nested values are parsed by
 * handing the same JSON mode or the same protocol to the child's own Read, so one call fills the
 * whole tree. Each list is rebuilt as a new list every time its field is read.
 */
using System;
using System.Collections.Generic;
using Thrift.Protocol;

[Serializable]
public class MsgPioneerGain : Thrift.Protocol.TBase, System.ICloneable
{
    /// <summary>
    /// String fields start as null; Write drops a null string even when its flag is set.
    /// </summary>
    private string _type_spawn_gain;
    /// <summary>
    /// Gain_amount, Before_gain and After_gain are stored independently; nothing here checks how
    /// they relate to one another.
    /// </summary>
    private int _gain_amount;
    private int _before_gain;
    private int _after_gain;
    private string _ticket_type;
    private int _added_pioneer_point;
    private string _message;
    private int _added_fame;
    private MsgVisitor _visitor;
    /// <summary>
    /// Equips and Pick_results hold nested messages; they are null until assigned or read, and
    /// Write treats an empty list differently from null.
    /// </summary>
    private System.Collections.Generic.List<MsgEquip> _equips;
    /// <summary>
    /// Defaults to false; only the flag distinguishes a received false from one never sent.
    /// </summary>
    private bool _goblin_huge_success;
    private System.Collections.Generic.List<MsgPickResult> _pick_results;
    private MsgDevan _devan_elite;
    private MsgGem _gem;
  /// <summary>
  /// Hero_ids is field 15, declared apart from the others but handled the same way in both Read
  /// methods and in Write.
  /// </summary>
  private List<string> _hero_ids;

    public string Type_spawn_gain
    {
      get
      {
        return _type_spawn_gain;
      }
      set
      {
        __isset.type_spawn_gain = true;
        this._type_spawn_gain = value;
      }
    }

    public int Gain_amount
    {
      get
      {
        return _gain_amount;
      }
      set
      {
        __isset.gain_amount = true;
        this._gain_amount = value;
      }
    }

    public int Before_gain
    {
      get
      {
        return _before_gain;
      }
      set
      {
        __isset.before_gain = true;
        this._before_gain = value;
      }
    }

    public int After_gain
    {
      get
      {
        return _after_gain;
      }
      set
      {
        __isset.after_gain = true;
        this._after_gain = value;
      }
    }

    public string Ticket_type
    {
      get
      {
        return _ticket_type;
      }
      set
      {
        __isset.ticket_type = true;
        this._ticket_type = value;
      }
    }

    public int Added_pioneer_point
    {
      get
      {
        return _added_pioneer_point;
      }
      set
      {
        __isset.added_pioneer_point = true;
        this._added_pioneer_point = value;
      }
    }

    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }

    public int Added_fame
    {
      get
      {
        return _added_fame;
      }
      set
      {
        __isset.added_fame = true;
        this._added_fame = value;
      }
    }

    public MsgVisitor Visitor
    {
      get
      {
        return _visitor;
      }
      set
      {
        __isset.visitor = true;
        this._visitor = value;
      }
    }

    public System.Collections.Generic.List<MsgEquip> Equips
    {
      get
      {
        return _equips;
      }
      set
      {
        __isset.equips = true;
        this._equips = value;
      }
    }

    public bool Goblin_huge_success
    {
      get
      {
        return _goblin_huge_success;
      }
      set
      {
        __isset.goblin_huge_success = true;
        this._goblin_huge_success = value;
      }
    }

    public System.Collections.Generic.List<MsgPickResult> Pick_results
    {
      get
      {
        return _pick_results;
      }
      set
      {
        __isset.pick_results = true;
        this._pick_results = value;
      }
    }

    public MsgDevan Devan_elite
    {
      get
      {
        return _devan_elite;
      }
      set
      {
        __isset.devan_elite = true;
        this._devan_elite = value;
      }
    }

    public MsgGem Gem
    {
      get
      {
        return _gem;
      }
      set
      {
        __isset.gem = true;
        this._gem = value;
      }
    }

    /// <summary>
    /// One flag per field, fifteen in all, set by every property setter; Write consults them to
    /// decide which fields to emit.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool type_spawn_gain;
      public bool gain_amount;
      public bool before_gain;
      public bool after_gain;
      public bool ticket_type;
      public bool added_pioneer_point;
      public bool message;
      public bool added_fame;
      public bool visitor;
      public bool equips;
      public bool goblin_huge_success;
      public bool pick_results;
      public bool devan_elite;
      public bool gem;
    public bool hero_ids;
    }


  /// <summary>
  /// Assigning null still sets the flag, but Write skips the field while the list is null.
  /// </summary>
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


    /// <summary>
    /// Fields are visited in ID order 1 to 15; each key is the ID as a string ("1" to "15") when
    /// use_schema is true, otherwise the field name. A null entry leaves both the field and its
    /// flag as they were.
    /// </summary>
    public void Read(LitJson.JsonData json, bool use_schema)
    {
      string typeSpawnGainKey = null;
      if (use_schema)
      {
        typeSpawnGainKey = "1";
      }
      else
      {
        typeSpawnGainKey = "type_spawn_gain";
      }
      if (null != json[typeSpawnGainKey])
      {
        __isset.type_spawn_gain = true;
        Type_spawn_gain = (string)json[typeSpawnGainKey];
      }
      string gainAmountKey = null;
      if (use_schema)
      {
        gainAmountKey = "2";
      }
      else
      {
        gainAmountKey = "gain_amount";
      }
      if (null != json[gainAmountKey])
      {
        __isset.gain_amount = true;
        // An integer read from JSON sets the flag even when the value is 0, so a later Write sends
        // that zero explicitly.
        Gain_amount = (int)json[gainAmountKey];
      }
      string beforeGainKey = null;
      if (use_schema)
      {
        beforeGainKey = "3";
      }
      else
      {
        beforeGainKey = "before_gain";
      }
      if (null != json[beforeGainKey])
      {
        __isset.before_gain = true;
        Before_gain = (int)json[beforeGainKey];
      }
      string afterGainKey = null;
      if (use_schema)
      {
        afterGainKey = "4";
      }
      else
      {
        afterGainKey = "after_gain";
      }
      if (null != json[afterGainKey])
      {
        __isset.after_gain = true;
        After_gain = (int)json[afterGainKey];
      }
      string ticketTypeKey = null;
      if (use_schema)
      {
        ticketTypeKey = "5";
      }
      else
      {
        ticketTypeKey = "ticket_type";
      }
      if (null != json[ticketTypeKey])
      {
        __isset.ticket_type = true;
        Ticket_type = (string)json[ticketTypeKey];
      }
      string addedPioneerPointKey = null;
      if (use_schema)
      {
        addedPioneerPointKey = "6";
      }
      else
      {
        addedPioneerPointKey = "added_pioneer_point";
      }
      if (null != json[addedPioneerPointKey])
      {
        __isset.added_pioneer_point = true;
        Added_pioneer_point = (int)json[addedPioneerPointKey];
      }
      string messageKey = null;
      if (use_schema)
      {
        messageKey = "7";
      }
      else
      {
        messageKey = "message";
      }
      if (null != json[messageKey])
      {
        __isset.message = true;
        Message = (string)json[messageKey];
      }
      string addedFameKey = null;
      if (use_schema)
      {
        addedFameKey = "8";
      }
      else
      {
        addedFameKey = "added_fame";
      }
      if (null != json[addedFameKey])
      {
        __isset.added_fame = true;
        Added_fame = (int)json[addedFameKey];
      }
      string visitorKey = null;
      if (use_schema)
      {
        visitorKey = "9";
      }
      else
      {
        visitorKey = "visitor";
      }
      if (null != json[visitorKey])
      {
        __isset.visitor = true;
        // The nested record parses its own JSON object with the same use_schema value, so numeric
        // and named keys cannot be mixed between parent and child.
        Visitor = new MsgVisitor();
       
        Visitor.Read(json[visitorKey], use_schema);
      }
      string equipsKey = null;
      if (use_schema)
      {
        equipsKey = "10";
      }
      else
      {
        equipsKey = "equips";
      }
      if (null != json[equipsKey])
      {
        __isset.equips = true;
        // A present list replaces any previous one; an empty JSON array yields an empty list with
        // the flag set, which Write then emits as a list of length 0.
        Equips = new System.Collections.Generic.List<MsgEquip>();
        
        LitJson.JsonData equipsData = json[equipsKey];
        // Elements are read by index from 0 to Count - 1, so the list keeps the JSON order, and
        // each element is handed to MsgEquip.Read.
        for (int i=0;i<equipsData.Count; i++)
        {
          MsgEquip equip = new MsgEquip();
          equip.Read(equipsData[i], use_schema);
          
          Equips.Add(equip);
        }
      }
      string goblinHugeSuccessKey = null;
      if (use_schema)
      {
        goblinHugeSuccessKey = "11";
      }
      else
      {
        goblinHugeSuccessKey = "goblin_huge_success";
      }
      if (null != json[goblinHugeSuccessKey])
      {
        __isset.goblin_huge_success = true;
        // Converted through LitJson's explicit bool conversion; the flag is set whether the value
        // is true or false.
        Goblin_huge_success = (bool)json[goblinHugeSuccessKey];
      }
      string pickResultsKey = null;
      if (use_schema)
      {
        pickResultsKey = "12";
      }
      else
      {
        pickResultsKey = "pick_results";
      }
      if (null != json[pickResultsKey])
      {
        __isset.pick_results = true;
        Pick_results = new System.Collections.Generic.List<MsgPickResult>();
        
        LitJson.JsonData pickResultsData = json[pickResultsKey];
        for (int i=0;i<pickResultsData.Count; i++)
        {
          MsgPickResult pickResult = new MsgPickResult();
          // Each entry is a full MsgPickResult read with the same key mode, so its nested heroes
          // also use numeric or named keys to match.
          pickResult.Read(pickResultsData[i], use_schema);
          
          Pick_results.Add(pickResult);
        }
      }
      string devanEliteKey = null;
      if (use_schema)
      {
        devanEliteKey = "13";
      }
      else
      {
        devanEliteKey = "devan_elite";
      }
      if (null != json[devanEliteKey])
      {
        __isset.devan_elite = true;
        // Devan_elite and Gem follow the same pattern as Visitor: a new instance each time the key
        // is present, filled by its own Read.
        Devan_elite = new MsgDevan();
       
        Devan_elite.Read(json[devanEliteKey], use_schema);
      }
      string gemKey = null;
      if (use_schema)
      {
        gemKey = "14";
      }
      else
      {
        gemKey = "gem";
      }
      if (null != json[gemKey])
      {
        __isset.gem = true;
        Gem = new MsgGem();
       
        Gem.Read(json[gemKey], use_schema);
      }
    string key_hero_ids = null;
    if (use_schema) {
      key_hero_ids = "15";
    }else {
      key_hero_ids = "hero_ids";
    }
    if (json[key_hero_ids] != null) {
      this.__isset.hero_ids = true;
      // Hero_ids is replaced by a new list whenever key "15" or "hero_ids" is present, even if the
      // array is empty.
      Hero_ids = new List<string>();
      LitJson.JsonData _list1 = json[key_hero_ids];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        string _elem3;
        // Each element goes through LitJson's explicit string conversion.
        _elem3 = (string)_list1[_i2];
        Hero_ids.Add(_elem3);
      }
    }
    }

    /// <summary>
    /// Reads field headers until Stop, dispatching on field ID. A known ID is read only when its
    /// wire type matches the declared String, I32, Bool, Struct or List; on a mismatch or an
    /// unknown ID the value is passed to TProtocolUtil.Skip, so a stream carrying extra fields
    /// still parses.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Type_spawn_gain = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Gain_amount = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Before_gain = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              After_gain = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Ticket_type = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Added_pioneer_point = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Message = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Added_fame = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            // Nested structs are created fresh for each occurrence, so if the same ID appeared
            // twice in a stream the later struct would replace the earlier one.
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Visitor = new MsgVisitor();
              Visitor.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            // A List header is required; any other wire type for ID 10 is skipped whole.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                Equips = new System.Collections.Generic.List<MsgEquip>();
                // ReadListBegin supplies the element count, and exactly that many MsgEquip structs
                // are read before ReadListEnd; a count of 0 produces an empty list.
                Thrift.Protocol.TList equipsList = iprot.ReadListBegin();
                for( int i = 0; 
                     i < equipsList.Count;
                     ++i)
                {
                  MsgEquip equip = new MsgEquip();
                  equip = new MsgEquip();
                  equip.Read(iprot);
                  Equips.Add(equip);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              Goblin_huge_success = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each element reads itself from the same protocol, so the stream moves past every
                // nested pick result, including its heroes, before the next element begins.
                Pick_results = new System.Collections.Generic.List<MsgPickResult>();
                Thrift.Protocol.TList pickResultsList = iprot.ReadListBegin();
                for( int i = 0; 
                     i < pickResultsList.Count;
                     ++i)
                {
                  MsgPickResult pickResult = new MsgPickResult();
                  pickResult = new MsgPickResult();
                  pickResult.Read(iprot);
                  Pick_results.Add(pickResult);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Devan_elite = new MsgDevan();
              Devan_elite.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              Gem = new MsgGem();
              Gem.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
        // Field 15 uses the same list handling as fields 10 and 12, with plain strings instead of
        // structs.
        case 15:
          if (field.Type == TType.List) {
            {
              // Strings are read in sequence for the announced count, so Hero_ids keeps wire
              // order.
              Hero_ids = new List<string>();
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                string _elem6;
                _elem6 = iprot.ReadString();
                Hero_ids.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Called after every field, whether read or skipped, to keep begin and end calls paired.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits fields in ID order 1 to 15; strings, nested records and lists need a non-null value as
    /// well as a set flag, so a flagged but null field is left out.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgPioneerGain");
      oprot.WriteStructBegin(struc);
      // The single TField is reused, with Name, Type and ID all reassigned before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Type_spawn_gain != null && __isset.type_spawn_gain) {
        field.Name = "type_spawn_gain";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type_spawn_gain);
        oprot.WriteFieldEnd();
      }
      // Integers have no null state, so their flag alone decides: an unassigned Gain_amount of 0
      // is left out, while an assigned 0 is written.
      if (__isset.gain_amount) {
        field.Name = "gain_amount";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gain_amount);
        oprot.WriteFieldEnd();
      }
      if (__isset.before_gain) {
        field.Name = "before_gain";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Before_gain);
        oprot.WriteFieldEnd();
      }
      if (__isset.after_gain) {
        field.Name = "after_gain";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(After_gain);
        oprot.WriteFieldEnd();
      }
      if (Ticket_type != null && __isset.ticket_type) {
        field.Name = "ticket_type";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Ticket_type);
        oprot.WriteFieldEnd();
      }
      if (__isset.added_pioneer_point) {
        field.Name = "added_pioneer_point";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Added_pioneer_point);
        oprot.WriteFieldEnd();
      }
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      if (__isset.added_fame) {
        field.Name = "added_fame";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Added_fame);
        oprot.WriteFieldEnd();
      }
      if (Visitor != null && __isset.visitor) {
        field.Name = "visitor";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        // Visitor writes its own struct body between this field's begin and end calls.
        Visitor.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Equips != null && __isset.equips) {
        field.Name = "equips";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The list header declares Struct elements and the current Count, then each MsgEquip
          // writes its own struct; three equips give a header count of 3 followed by three
          // structs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Equips.Count));
          foreach (MsgEquip equip in Equips)
          {
            equip.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Sent whenever flagged, so an explicitly assigned false still appears on the wire.
      if (__isset.goblin_huge_success) {
        field.Name = "goblin_huge_success";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Goblin_huge_success);
        oprot.WriteFieldEnd();
      }
      if (Pick_results != null && __isset.pick_results) {
        field.Name = "pick_results";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // Pick results are written the same way, each MsgPickResult emitting only its own
          // flagged fields.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Pick_results.Count));
          foreach (MsgPickResult pickResult in Pick_results)
          {
            pickResult.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Devan_elite != null && __isset.devan_elite) {
        field.Name = "devan_elite";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        Devan_elite.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (Gem != null && __isset.gem) {
        field.Name = "gem";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        Gem.Write(oprot);
        oprot.WriteFieldEnd();
      }
    // Both the flag and a non-null list are needed; an empty list is still written with count 0.
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      {
        // Hero IDs are written as a String-typed list, one WriteString per element, matching the
        // ReadString calls in case 15.
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter7 in Hero_ids)
        {
          oprot.WriteString(_iter7);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
      // The Stop marker lets the reader's loop end after the last field present.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints fields regardless of __isset; null strings append nothing, nested records print
    /// "&lt;null&gt;" when null, and the two lists go through List&lt;T&gt;.ToString, which gives
    /// the list's type name rather than its elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgPioneerGain(");
      __sb.Append("Type_spawn_gain: ");
      __sb.Append(Type_spawn_gain);
      __sb.Append(",Gain_amount: ");
      __sb.Append(Gain_amount);
      __sb.Append(",Before_gain: ");
      __sb.Append(Before_gain);
      __sb.Append(",After_gain: ");
      __sb.Append(After_gain);
      __sb.Append(",Ticket_type: ");
      __sb.Append(Ticket_type);
      __sb.Append(",Added_pioneer_point: ");
      __sb.Append(Added_pioneer_point);
      __sb.Append(",Message: ");
      __sb.Append(Message);
      __sb.Append(",Added_fame: ");
      __sb.Append(Added_fame);
      __sb.Append(",Visitor: ");
      __sb.Append(Visitor== null ? "<null>" : Visitor.ToString());
      __sb.Append(",Equips: ");
      __sb.Append(Equips);
      __sb.Append(",Goblin_huge_success: ");
      __sb.Append(Goblin_huge_success);
      __sb.Append(",Pick_results: ");
      __sb.Append(Pick_results);
      __sb.Append(",Devan_elite: ");
      __sb.Append(Devan_elite== null ? "<null>" : Devan_elite.ToString());
      __sb.Append(",Gem: ");
      __sb.Append(Gem== null ? "<null>" : Gem.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Shallow copy: nested records and the three lists are shared with the original, so adding to
    /// Equips on the copy changes the original's list too, while __isset and the value fields are
    /// copied.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }
  }
