/*
 * Defines four Thrift message structs for hero defence info and for equipment disarm requests and
 * responses. Each can load itself from LitJson data or a Thrift protocol and can write itself back
 * to a Thrift protocol. Every property setter raises a matching flag in the class's Isset struct.
 * Write emits only fields whose flag is set, and reference-typed fields must also be non-null, so
 * an untouched field is left out rather than sent as a default. The JSON Read looks fields up by
 * numeric ID or by name, chosen by use_schema, while the protocol Read dispatches on field ID and
 * skips anything unknown or mistyped.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.Concurrent;

using Thrift;
using Thrift.Protocol;
using Thrift.Collections;
using LitJson;
	
/// <summary>
/// Response carrying a lord, a list of heroes, several string and int ID lists, and three int
/// counters. The field IDs 1 through 10 used by both Read methods and Write must stay identical on
/// both sides of the wire.
/// </summary>
[Serializable]
public class MsgHeroDefendinfoResponse : TBase
{
	/// <summary>
	/// Backing fields for the properties below. Assign through the properties, because a direct
	/// assignment here leaves the matching Isset flag false and Write would then drop the value.
	/// </summary>
	private MsgLord _lord;
	private List<MsgHero> _heroes;
	private List<string> _hero_ids;
	private List<int> _slot_ids;
	private int _hero_max;
	private int _defend_bonus;
	private int _commander_max;
	private List<string> _commander_ids;
	private List<string> _current_hero_ids;
	private List<int> _current_slot_ids;

	public MsgLord Lord 
  {
    get
    {
      return _lord;
    }
    set
    {
      // The flag is raised even when null is assigned; Write still leaves the field out, because
      // it also checks for null.
      __isset.lord = true;
      this._lord = value;
    }
  }

	public List<MsgHero> Heroes 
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

	public List<int> Slot_ids 
  {
    get
    {
      return _slot_ids;
    }
    set
    {
      __isset.slot_ids = true;
      this._slot_ids = value;
    }
  }

	public int Hero_max 
  {
    get
    {
      return _hero_max;
    }
    set
    {
      __isset.hero_max = true;
      this._hero_max = value;
    }
  }

	public int Defend_bonus 
  {
    get
    {
      return _defend_bonus;
    }
    set
    {
      __isset.defend_bonus = true;
      this._defend_bonus = value;
    }
  }

	public int Commander_max 
  {
    get
    {
      return _commander_max;
    }
    set
    {
      __isset.commander_max = true;
      this._commander_max = value;
    }
  }

	public List<string> Commander_ids 
  {
    get
    {
      return _commander_ids;
    }
    set
    {
      __isset.commander_ids = true;
      this._commander_ids = value;
    }
  }

	public List<string> Current_hero_ids 
  {
    get
    {
      return _current_hero_ids;
    }
    set
    {
      __isset.current_hero_ids = true;
      this._current_hero_ids = value;
    }
  }

	public List<int> Current_slot_ids 
  {
    get
    {
      return _current_slot_ids;
    }
    set
    {
      __isset.current_slot_ids = true;
      this._current_slot_ids = value;
    }
  }


	/// <summary>
	/// Presence flags, one per field, all false on a fresh instance, so writing a new object with
	/// nothing assigned produces only the struct framing and the stop marker. The flags are public
	/// and can be cleared by hand to suppress a field without changing its value.
	/// </summary>
	public Isset __isset = new Isset();
	[Serializable]
	public struct Isset {
    public bool lord;
    public bool heroes;
    public bool hero_ids;
    public bool slot_ids;
    public bool hero_max;
    public bool defend_bonus;
    public bool commander_max;
    public bool commander_ids;
    public bool current_hero_ids;
    public bool current_slot_ids;
  }

	public MsgHeroDefendinfoResponse()
	{
	}

	/// <summary>
	/// Fills this object from a LitJson tree. With use_schema true the keys are the field IDs as
	/// strings, e.g. Hero_max is looked up under "5"; otherwise it is looked up under "hero_max".
	/// Only entries that are non-null are applied. The rest keep whatever the object already held,
	/// so calling Read on a reused instance mixes old and new data.
	/// </summary>
	public void Read (JsonData _values, bool use_schema)
	{
		
    string tmp370 = null;
    if (use_schema) 
    {
      tmp370 = "1";
    }
    else 
    {
      tmp370 = "lord";
    }
    
    // A new MsgLord is created and filled recursively in the same use_schema mode, so the nested
    // data must follow the same key convention as this parent.
    if (_values[tmp370] != null)
    {
      __isset.lord = true;
      this.Lord = new MsgLord();
      this.Lord.Read(_values[tmp370], use_schema);
    }
    
    string tmp371 = null;
    if (use_schema) 
    {
      tmp371 = "2";
    }
    else 
    {
      tmp371 = "heroes";
    }
    
    if (_values[tmp371] != null)
    {
      __isset.heroes = true;
      // The list is replaced, not appended to. An empty JSON array yields an empty but set list,
      // which Write still emits with a count of zero.
      this.Heroes = new List<MsgHero>();
      JsonData tmp372 = _values[tmp371];
      for( int _i373 = 0; _i373 < tmp372.Count; ++_i373)
      {
        MsgHero _elem374 = new MsgHero();
        
        _elem374 = new MsgHero();
        _elem374.Read(tmp372[_i373], use_schema);
        
        
        this.Heroes.Add(_elem374);
      }
    }
    
    string tmp375 = null;
    if (use_schema) 
    {
      tmp375 = "3";
    }
    else 
    {
      tmp375 = "hero_ids";
    }
    
    if (_values[tmp375] != null)
    {
      __isset.hero_ids = true;
      this.Hero_ids = new List<string>();
      JsonData tmp376 = _values[tmp375];
      for( int _i377 = 0; _i377 < tmp376.Count; ++_i377)
      {
        string _elem378 = null;
        // Each element goes through LitJson's explicit string conversion and is added in array
        // order.
        _elem378 = (string)tmp376[_i377];
        
        this.Hero_ids.Add(_elem378);
      }
    }
    
    string tmp379 = null;
    if (use_schema) 
    {
      tmp379 = "4";
    }
    else 
    {
      tmp379 = "slot_ids";
    }
    
    if (_values[tmp379] != null)
    {
      __isset.slot_ids = true;
      this.Slot_ids = new List<int>();
      JsonData tmp380 = _values[tmp379];
      for( int _i381 = 0; _i381 < tmp380.Count; ++_i381)
      {
        int _elem382 = 0;
        // Same pattern for ints: each array element is converted to int and appended in order.
        _elem382 = (int)tmp380[_i381];
        
        this.Slot_ids.Add(_elem382);
      }
    }
    
    string tmp383 = null;
    if (use_schema) 
    {
      tmp383 = "5";
    }
    else 
    {
      tmp383 = "hero_max";
    }
    
    if (_values[tmp383] != null)
    {
      __isset.hero_max = true;
      // Scalars are marked set only when present, so a missing hero_max leaves Hero_max at its
      // previous value (0 on a new object) and leaves the flag unchanged.
      this.Hero_max = (int)_values[tmp383];
    }
    
    string tmp384 = null;
    if (use_schema) 
    {
      tmp384 = "6";
    }
    else 
    {
      tmp384 = "defend_bonus";
    }
    
    if (_values[tmp384] != null)
    {
      __isset.defend_bonus = true;
      this.Defend_bonus = (int)_values[tmp384];
    }
    
    string tmp385 = null;
    if (use_schema) 
    {
      tmp385 = "7";
    }
    else 
    {
      tmp385 = "commander_max";
    }
    
    if (_values[tmp385] != null)
    {
      __isset.commander_max = true;
      this.Commander_max = (int)_values[tmp385];
    }
    
    string tmp386 = null;
    if (use_schema) 
    {
      tmp386 = "8";
    }
    else 
    {
      tmp386 = "commander_ids";
    }
    
    if (_values[tmp386] != null)
    {
      __isset.commander_ids = true;
      this.Commander_ids = new List<string>();
      JsonData tmp387 = _values[tmp386];
      for( int _i388 = 0; _i388 < tmp387.Count; ++_i388)
      {
        string _elem389 = null;
        _elem389 = (string)tmp387[_i388];
        
        this.Commander_ids.Add(_elem389);
      }
    }
    
    string tmp390 = null;
    if (use_schema) 
    {
      tmp390 = "9";
    }
    else 
    {
      tmp390 = "current_hero_ids";
    }
    
    if (_values[tmp390] != null)
    {
      __isset.current_hero_ids = true;
      this.Current_hero_ids = new List<string>();
      JsonData tmp391 = _values[tmp390];
      for( int _i392 = 0; _i392 < tmp391.Count; ++_i392)
      {
        string _elem393 = null;
        _elem393 = (string)tmp391[_i392];
        
        this.Current_hero_ids.Add(_elem393);
      }
    }
    
    string tmp394 = null;
    if (use_schema) 
    {
      tmp394 = "10";
    }
    else 
    {
      tmp394 = "current_slot_ids";
    }
    
    if (_values[tmp394] != null)
    {
      __isset.current_slot_ids = true;
      this.Current_slot_ids = new List<int>();
      JsonData tmp395 = _values[tmp394];
      for( int _i396 = 0; _i396 < tmp395.Count; ++_i396)
      {
        int _elem397 = 0;
        _elem397 = (int)tmp395[_i396];
        
        this.Current_slot_ids.Add(_elem397);
      }
    }
	}

	/// <summary>
	/// Binary Thrift deserialisation. The loop exits only on a Stop field, so the stream must end
	/// the struct with one, as Write does.
	/// </summary>
	public void Read (TProtocol iprot)
	{
		iprot.ReadStructBegin();
		while (true)
		{
			TField field = iprot.ReadFieldBegin();
			// Stop ends the struct. Breaking before ReadFieldEnd matches the framing, since the
			// stop marker has no field end.
			if (field.Type == TType.Stop) { 
				break;
			}
			// Dispatch is by field ID, not name, so fields may arrive in any order; a repeated ID
			// simply overwrites the earlier value.
			switch (field.ID)
			{
				case 1:
					// A field with the expected ID but a different wire type is skipped whole
					// instead of being misread, and the property keeps its value.
					if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.List) {
					{
                // A new list is allocated and filled with exactly the element count announced by
                // ReadListBegin. ReadListEnd must follow to keep the protocol position aligned.
                Heroes = new List<MsgHero>();
                TList _list398 = iprot.ReadListBegin();
                for( int _i399 = 0; _i399 < _list398.Count; ++_i399)
                {
                  MsgHero _elem400 = new MsgHero();
                  _elem400 = new MsgHero();
                  _elem400.Read(iprot);
                  Heroes.Add(_elem400);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.List) {
					{
                Hero_ids = new List<string>();
                TList _list401 = iprot.ReadListBegin();
                for( int _i402 = 0; _i402 < _list401.Count; ++_i402)
                {
                  string _elem403 = null;
                  _elem403 = iprot.ReadString();
                  Hero_ids.Add(_elem403);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.List) {
					{
                Slot_ids = new List<int>();
                TList _list404 = iprot.ReadListBegin();
                for( int _i405 = 0; _i405 < _list404.Count; ++_i405)
                {
                  int _elem406 = 0;
                  _elem406 = iprot.ReadI32();
                  Slot_ids.Add(_elem406);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == TType.I32) {
            Hero_max = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 6:
					if (field.Type == TType.I32) {
            Defend_bonus = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 7:
					if (field.Type == TType.I32) {
            Commander_max = iprot.ReadI32();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 8:
					if (field.Type == TType.List) {
					{
                Commander_ids = new List<string>();
                TList _list407 = iprot.ReadListBegin();
                for( int _i408 = 0; _i408 < _list407.Count; ++_i408)
                {
                  string _elem409 = null;
                  _elem409 = iprot.ReadString();
                  Commander_ids.Add(_elem409);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 9:
					if (field.Type == TType.List) {
					{
                Current_hero_ids = new List<string>();
                TList _list410 = iprot.ReadListBegin();
                for( int _i411 = 0; _i411 < _list410.Count; ++_i411)
                {
                  string _elem412 = null;
                  _elem412 = iprot.ReadString();
                  Current_hero_ids.Add(_elem412);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 10:
					if (field.Type == TType.List) {
					{
                Current_slot_ids = new List<int>();
                TList _list413 = iprot.ReadListBegin();
                for( int _i414 = 0; _i414 < _list413.Count; ++_i414)
                {
                  int _elem415 = 0;
                  _elem415 = iprot.ReadI32();
                  Current_slot_ids.Add(_elem415);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				// Unknown field IDs, e.g. an 11 sent by a peer with a larger schema, are skipped,
				// so the rest of the struct still reads.
				default: 
					TProtocolUtil.Skip(iprot, field.Type);
					break;
			}
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Serialises with Thrift. It writes the struct header, then each set field in ascending ID
	/// order, then the stop field and struct end that Read relies on to end its loop.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgHeroDefendinfoResponse");
		oprot.WriteStructBegin(struc);
		// One TField instance is reused for every field. Name, Type and ID are all reassigned
		// before each WriteFieldBegin, so nothing carries over from the previous field.
		TField field = new TField();
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The list header records element type Struct and Heroes.Count before the elements, so the
        // list must not change while it is being written.
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter416 in Heroes)
        {
          _iter416.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Hero_ids != null && __isset.hero_ids) {
      field.Name = "hero_ids";
      field.Type = TType.List;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
        foreach (string _iter417 in Hero_ids)
        {
          oprot.WriteString(_iter417);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Slot_ids != null && __isset.slot_ids) {
      field.Name = "slot_ids";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
        foreach (int _iter418 in Slot_ids)
        {
          oprot.WriteI32(_iter418);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Value-typed fields need only the flag. A Hero_max set to 0 is still written, while an unset
    // one is left out entirely. E.g. reading JSON without hero_max and then writing sends no field
    // 5.
    if (__isset.hero_max) {
      field.Name = "hero_max";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Hero_max);
      oprot.WriteFieldEnd();
    }
    if (__isset.defend_bonus) {
      field.Name = "defend_bonus";
      field.Type = TType.I32;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Defend_bonus);
      oprot.WriteFieldEnd();
    }
    if (__isset.commander_max) {
      field.Name = "commander_max";
      field.Type = TType.I32;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Commander_max);
      oprot.WriteFieldEnd();
    }
    if (Commander_ids != null && __isset.commander_ids) {
      field.Name = "commander_ids";
      field.Type = TType.List;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Commander_ids.Count));
        foreach (string _iter419 in Commander_ids)
        {
          oprot.WriteString(_iter419);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Current_hero_ids != null && __isset.current_hero_ids) {
      field.Name = "current_hero_ids";
      field.Type = TType.List;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.String, Current_hero_ids.Count));
        foreach (string _iter420 in Current_hero_ids)
        {
          oprot.WriteString(_iter420);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Current_slot_ids != null && __isset.current_slot_ids) {
      field.Name = "current_slot_ids";
      field.Type = TType.List;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Current_slot_ids.Count));
        foreach (int _iter421 in Current_slot_ids)
        {
          oprot.WriteI32(_iter421);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Debug text in field order. Nested structs use their own ToString, with "&lt;null&gt;" when
	/// absent. Lists are appended as objects, so List&lt;T&gt;.ToString shows the type name rather
	/// than the elements, and null lists add nothing. Unset ints print as 0, the same as a set
	/// zero.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgHeroDefendinfoResponse(");
		__sb.Append("Lord: ");
		__sb.Append(Lord== null ? "<null>" : Lord.ToString());
		__sb.Append(",Heroes: ");
		__sb.Append(Heroes);
		__sb.Append(",Hero_ids: ");
		__sb.Append(Hero_ids);
		__sb.Append(",Slot_ids: ");
		__sb.Append(Slot_ids);
		__sb.Append(",Hero_max: ");
		__sb.Append(Hero_max);
		__sb.Append(",Defend_bonus: ");
		__sb.Append(Defend_bonus);
		__sb.Append(",Commander_max: ");
		__sb.Append(Commander_max);
		__sb.Append(",Commander_ids: ");
		__sb.Append(Commander_ids);
		__sb.Append(",Current_hero_ids: ");
		__sb.Append(Current_hero_ids);
		__sb.Append(",Current_slot_ids: ");
		__sb.Append(Current_slot_ids);
		__sb.Append(")");
		return __sb.ToString();
	}

}
	
/// <summary>
/// Request with an equipment ID string as field 1 and a use_rune boolean as field 2.
/// </summary>
[Serializable]
public class MsgHeroDisarmequip2Request : TBase
{
	private string _equip_id;
	private bool _use_rune;

	public string Equip_id 
  {
    get
    {
      return _equip_id;
    }
    set
    {
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }

	public bool Use_rune 
  {
    get
    {
      return _use_rune;
    }
    // Assigning false still marks the field as set. An explicit false is therefore sent, while a
    // never-assigned Use_rune leaves field 2 out of the message.
    set
    {
      __isset.use_rune = true;
      this._use_rune = value;
    }
  }


	/// <summary>
	/// Presence flags for the two request fields; both start false.
	/// </summary>
	public Isset __isset = new Isset();
	[Serializable]
	public struct Isset {
    public bool equip_id;
    public bool use_rune;
  }

	public MsgHeroDisarmequip2Request()
	{
	}

	/// <summary>
	/// Uses the same JSON pattern as the other classes: keys "1" and "2" with use_schema, otherwise
	/// "equip_id" and "use_rune". Absent keys leave the properties as they were.
	/// </summary>
	public void Read (JsonData _values, bool use_schema)
	{
		
    string tmp423 = null;
    if (use_schema) 
    {
      tmp423 = "1";
    }
    else 
    {
      tmp423 = "equip_id";
    }
    
    if (_values[tmp423] != null)
    {
      __isset.equip_id = true;
      this.Equip_id = (string)_values[tmp423];
    }
    
    string tmp424 = null;
    if (use_schema) 
    {
      tmp424 = "2";
    }
    else 
    {
      tmp424 = "use_rune";
    }
    
    if (_values[tmp424] != null)
    {
      __isset.use_rune = true;
      this.Use_rune = (bool)_values[tmp424];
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
					// Equip_id is accepted only with wire type String and Use_rune only with Bool;
					// anything else under those IDs is skipped.
					if (field.Type == TType.String) {
            Equip_id = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.Bool) {
            Use_rune = iprot.ReadBool();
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
	/// Equip_id is written only when set and non-null, and Use_rune only when its flag is set. A
	/// request built with just Equip_id therefore carries one field plus the stop marker.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgHeroDisarmequip2Request");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.use_rune) {
      field.Name = "use_rune";
      field.Type = TType.Bool;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Use_rune);
      oprot.WriteFieldEnd();
    }
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgHeroDisarmequip2Request(");
		__sb.Append("Equip_id: ");
		__sb.Append(Equip_id);
		__sb.Append(",Use_rune: ");
		__sb.Append(Use_rune);
		__sb.Append(")");
		return __sb.ToString();
	}

}
	
/// <summary>
/// Response carrying the affected hero as field 1, a list of equipment as field 2 and the lord as
/// field 3. Nested structs and list elements all use their own Read and Write.
/// </summary>
[Serializable]
public class MsgHeroDisarmequip2Response : TBase
{
	private MsgHero _hero;
	private List<MsgEquip> _equips;
	private MsgLord _lord;

	public MsgHero Hero 
  {
    get
    {
      return _hero;
    }
    set
    {
      __isset.hero = true;
      this._hero = value;
    }
  }

	public List<MsgEquip> Equips 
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


	public Isset __isset = new Isset();
	[Serializable]
	public struct Isset {
    public bool hero;
    public bool equips;
    public bool lord;
  }

	public MsgHeroDisarmequip2Response()
	{
	}

	/// <summary>
	/// The lord sits under key "3" here but under "1" in MsgHeroDefendinfoResponse. With use_schema
	/// the numeric keys belong to each message, and the same JSON layout cannot serve both.
	/// </summary>
	public void Read (JsonData _values, bool use_schema)
	{
		
    string tmp442 = null;
    if (use_schema) 
    {
      tmp442 = "1";
    }
    else 
    {
      tmp442 = "hero";
    }
    
    if (_values[tmp442] != null)
    {
      __isset.hero = true;
      this.Hero = new MsgHero();
      this.Hero.Read(_values[tmp442], use_schema);
    }
    
    string tmp443 = null;
    if (use_schema) 
    {
      tmp443 = "2";
    }
    else 
    {
      tmp443 = "equips";
    }
    
    if (_values[tmp443] != null)
    {
      __isset.equips = true;
      // Each array element gets a fresh MsgEquip, read recursively in the same use_schema mode, so
      // the elements follow the parent's key convention.
      this.Equips = new List<MsgEquip>();
      JsonData tmp444 = _values[tmp443];
      for( int _i445 = 0; _i445 < tmp444.Count; ++_i445)
      {
        MsgEquip _elem446 = new MsgEquip();
        
        _elem446 = new MsgEquip();
        _elem446.Read(tmp444[_i445], use_schema);
        
        
        this.Equips.Add(_elem446);
      }
    }
    
    string tmp447 = null;
    if (use_schema) 
    {
      tmp447 = "3";
    }
    else 
    {
      tmp447 = "lord";
    }
    
    if (_values[tmp447] != null)
    {
      __isset.lord = true;
      this.Lord = new MsgLord();
      this.Lord.Read(_values[tmp447], use_schema);
    }
	}

	/// <summary>
	/// Fields 1 and 3 must arrive as Struct and field 2 as List. Each list element is read as a
	/// complete nested struct, including its own stop marker.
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
					if (field.Type == TType.Struct) {
            Hero = new MsgHero();
            Hero.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.List) {
					{
                Equips = new List<MsgEquip>();
                TList _list448 = iprot.ReadListBegin();
                for( int _i449 = 0; _i449 < _list448.Count; ++_i449)
                {
                  MsgEquip _elem450 = new MsgEquip();
                  _elem450 = new MsgEquip();
                  _elem450.Read(iprot);
                  Equips.Add(_elem450);
                }
                iprot.ReadListEnd();
              }
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.Struct) {
            Lord = new MsgLord();
            Lord.Read(iprot);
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
	/// Emits hero, equips and lord in ID order. For equips the list header carries TType.Struct and
	/// the count, and each MsgEquip writes its own struct framing.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgHeroDisarmequip2Response");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
    if (Hero != null && __isset.hero) {
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Equips != null && __isset.equips) {
      field.Name = "equips";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Equips.Count));
        foreach (MsgEquip _iter451 in Equips)
        {
          _iter451.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Lord != null && __isset.lord) {
      field.Name = "lord";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Lord.Write(oprot);
      oprot.WriteFieldEnd();
    }
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Nested structs print through their own ToString; the equipment list prints as its type name,
	/// or as nothing if null.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgHeroDisarmequip2Response(");
		__sb.Append("Hero: ");
		__sb.Append(Hero== null ? "<null>" : Hero.ToString());
		__sb.Append(",Equips: ");
		__sb.Append(Equips);
		__sb.Append(",Lord: ");
		__sb.Append(Lord== null ? "<null>" : Lord.ToString());
		__sb.Append(")");
		return __sb.ToString();
	}

}
	
/// <summary>
/// Request with only an equipment ID as field 1. Unlike MsgHeroDisarmequip2Request it has no
/// use_rune field, and a field 2 sent to it would be skipped by its protocol Read.
/// </summary>
[Serializable]
public class MsgHeroDisarmequipRequest : TBase
{
	private string _equip_id;

	public string Equip_id 
  {
    get
    {
      return _equip_id;
    }
    set
    {
      __isset.equip_id = true;
      this._equip_id = value;
    }
  }


	public Isset __isset = new Isset();
	[Serializable]
	public struct Isset {
    public bool equip_id;
  }

	public MsgHeroDisarmequipRequest()
	{
	}

	/// <summary>
	/// Reads the single key "1" or "equip_id", depending on use_schema, using the explicit string
	/// conversion.
	/// </summary>
	public void Read (JsonData _values, bool use_schema)
	{
		
    string tmp453 = null;
    if (use_schema) 
    {
      tmp453 = "1";
    }
    else 
    {
      tmp453 = "equip_id";
    }
    
    if (_values[tmp453] != null)
    {
      __isset.equip_id = true;
      this.Equip_id = (string)_values[tmp453];
    }
	}

	/// <summary>
	/// Accepts field 1 only as a String. Every other field, including a mistyped field 1, is
	/// skipped until the stop marker.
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
            Equip_id = iprot.ReadString();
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
		TStruct struc = new TStruct("MsgHeroDisarmequipRequest");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
    // With Equip_id unset or null, the request is written as an empty struct: just the struct
    // framing and the stop marker.
    if (Equip_id != null && __isset.equip_id) {
      field.Name = "equip_id";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Equip_id);
      oprot.WriteFieldEnd();
    }
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Prints Equip_id as-is; a null ID appends nothing between the label and the closing
	/// parenthesis.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgHeroDisarmequipRequest(");
		__sb.Append("Equip_id: ");
		__sb.Append(Equip_id);
		__sb.Append(")");
		return __sb.ToString();
	}

}
