/*
 * Defines five serializable message classes that carry dungeon-related request and response data
 * and convert it to and from Thrift protocol streams and LitJson trees. Each class keeps its
 * values in private fields behind properties whose setters raise a matching flag in a public Isset
 * struct. Write uses those flags so that only flagged, non-null fields reach the wire, and both
 * Read methods set the flag for each field they load. The binary Read walks fields by numeric ID
 * until a Stop marker. The JSON Read looks up each field either by that same ID as a string or by
 * its snake_case name, depending on use_schema. Nested messages and list elements are passed to
 * their own Read and Write, so a whole response tree converts recursively, and no Read clears
 * earlier values.
 */
using System;
using System.Text;
using Thrift.Protocol;

/// <summary>
/// Request carrying a dungeon identifier, a list of strings and a list of ints. The binary and JSON
/// forms share field IDs 1 to 3.
/// </summary>
[Serializable]
public class MsgLandDungeonbossRequest : Thrift.Protocol.TBase
{

	/// <summary>
	/// Records which fields have been assigned. Each flag is set by the matching property setter or
	/// by either Read. Nothing in these classes clears a flag, so a field stays marked once set.
	/// </summary>
	[Serializable]
	public struct Isset
	{
		public bool dungeon_id;
		public bool hero_ids;
		public bool slot_ids;
	}

	private string _dungeon_id;
	private System.Collections.Generic.List<string> _hero_ids;
	private System.Collections.Generic.List<int> _slot_ids;

	/// <summary>
	/// Public, so callers can read or reset the flags directly. Write depends on them to decide
	/// which fields to emit.
	/// </summary>
	public Isset __isset;

	public string Dungeon_id
	{
		get
		{
			return _dungeon_id;
		}
		set
		{
			// The flag is raised for any value, including null. Write still skips a null string or
			// list, so assigning null leaves the field off the wire even though it is flagged.
			__isset.dungeon_id = true;
			this._dungeon_id = value;
					}
	}

	public System.Collections.Generic.List<string> Hero_ids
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

	public System.Collections.Generic.List<int> Slot_ids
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

	/// <summary>
	/// Fills the fields from a LitJson tree. With use_schema true, each field is keyed by its
	/// numeric ID as a string; otherwise it is keyed by its snake_case name. For example,
	/// {"1":"d7","2":["h1","h2"],"3":[4,5]} read with use_schema true yields Dungeon_id "d7", two
	/// hero ids and slots 4 and 5. This method writes the backing fields directly, so it sets each
	/// flag by hand.
	/// </summary>
	public void Read(LitJson.JsonData _v_a_l_u_e , bool use_schema)
	{
		string name;
		if(use_schema) {
			name = "1";
		} else {
			name = "dungeon_id";
		};
		// A field is loaded only when its entry is non-null. Otherwise both the field and its flag
		// keep whatever they held before.
		if (_v_a_l_u_e[name]!=null) {

			__isset.dungeon_id = true;
			this._dungeon_id = (string)(_v_a_l_u_e[name]);
			
						;
		}
		string name1;
		if(use_schema) {
			name1 = "2";
		} else {
			name1 = "hero_ids";
		};
		if (_v_a_l_u_e[name1]!=null) {

			__isset.hero_ids = true;
			{
				// A fresh list replaces any earlier one rather than appending to it. Elements are
				// added in array order, each converted by an explicit cast from JsonData.
				this._hero_ids = new System.Collections.Generic.List<string>();		
				LitJson.JsonData _list_x2 = _v_a_l_u_e[name1];
				for(int _list_i3 = 0; _list_i3 < _list_x2.Count ; _list_i3++)
				{
			
				this._hero_ids.Add((string)(_list_x2[_list_i3]));
			
				}
		}
						;
		}
		string name2;
		if(use_schema) {
			name2 = "3";
		} else {
			name2 = "slot_ids";
		};
		if (_v_a_l_u_e[name2]!=null) {

			__isset.slot_ids = true;
			{
				this._slot_ids = new System.Collections.Generic.List<int>();		
				LitJson.JsonData _list_x4 = _v_a_l_u_e[name2];
				for(int _list_i5 = 0; _list_i5 < _list_x4.Count ; _list_i5++)
				{
			
				// Each element relies on JsonData's explicit int conversion.
				this._slot_ids.Add((int)(_list_x4[_list_i5]));
			
				}
		}
						;
		}
	}

	/// <summary>
	/// Reads the struct from a Thrift stream by looping over field headers until the Stop marker
	/// and dispatching on field ID. Values go through the property setters, so the flags are raised
	/// as a side effect. Fields may arrive in any order, and if a field arrives twice the later
	/// value wins.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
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
				// The wire type must match the declared type. A field with a mismatched type is
				// skipped with TProtocolUtil.Skip, which keeps the stream aligned, and the
				// property keeps its prior value.
				if (field.Type == TType.String) {
					Dungeon_id = iprot.ReadString();
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 2:
				if (field.Type == TType.List) {
					{
						// The list is created before the length-prefixed elements are read, so a
						// count of 0 leaves an empty but flagged list.
						Hero_ids = new System.Collections.Generic.List<string>();
						TList _list6 = iprot.ReadListBegin();
						for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
						{
							string _elem8;
							_elem8 = null;
							_elem8 = iprot.ReadString();
							Hero_ids.Add(_elem8);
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
						Slot_ids = new System.Collections.Generic.List<int>();
						TList _list9 = iprot.ReadListBegin();
						for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
						{
							int _elem11;
							_elem11 = 0;
							_elem11 = iprot.ReadI32();
							Slot_ids.Add(_elem11);
						}
						iprot.ReadListEnd();
					}
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				// Unknown IDs are skipped whole, which lets this reader accept messages carrying
				// fields it does not define.
				default: 
				TProtocolUtil.Skip(iprot, field.Type);
				break;
			}
			// ReadFieldEnd must follow every field, including skipped ones, before the next header
			// is read.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Emits the struct to a Thrift stream in ID order 1, 2, 3, followed by the Stop marker that
	/// the binary Read waits for. A field is written only if it is both non-null and flagged. An
	/// untouched instance therefore produces just the struct begin, a Stop and the struct end.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonbossRequest");
		oprot.WriteStructBegin(struc);
		// One TField is reused for every field. Each block resets Name, Type and ID before calling
		// WriteFieldBegin.
		TField field = new TField();
		if (Dungeon_id != null && __isset.dungeon_id) {
			field.Name = "dungeon_id";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Dungeon_id);
			oprot.WriteFieldEnd();
		}
		if (Hero_ids != null && __isset.hero_ids) {
			field.Name = "hero_ids";
			field.Type = TType.List;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			{
				// The list header records the element type and the current Count. A reader uses
				// that count to know how many elements follow.
				oprot.WriteListBegin(new TList(TType.String, Hero_ids.Count));
				foreach (string _iter12 in Hero_ids)
				{
					oprot.WriteString(_iter12);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Slot_ids != null && __isset.slot_ids) {
			field.Name = "slot_ids";
			field.Type = TType.List;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.I32, Slot_ids.Count));
				foreach (int _iter13 in Slot_ids)
				{
					oprot.WriteI32(_iter13);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		// Terminates the field sequence. Without it, the binary Read loop would keep reading past
		// the end of this struct.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Builds a one-line debug string. The lists are appended as objects, so their own ToString
	/// decides the text, and a null string adds nothing after its label.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgLandDungeonbossRequest(");
		__sb.Append("Dungeon_id: ");
		__sb.Append(Dungeon_id);
		__sb.Append(",Hero_ids: ");
		__sb.Append(Hero_ids);
		__sb.Append(",Slot_ids: ");
		__sb.Append(Slot_ids);
		__sb.Append(")");
		return __sb.ToString();
	}

}

/// <summary>
/// Response bundling eleven optional parts: nested messages, a string, two lists of messages and
/// one int. Field IDs run 1 to 11 in declaration order.
/// </summary>
[Serializable]
public class MsgLandDungeonbossResponse : Thrift.Protocol.TBase
{

	[Serializable]
	public struct Isset
	{
		public bool lord;
		public bool dungeon;
		public bool report_id;
		public bool report;
		public bool party_heroes;
		public bool parties;
		public bool pick_result;
		public bool reward_equip;
		public bool scene;
		public bool boss_point_gain;
		public bool prison_info;
	}

	private MsgLord _lord;
	private MsgDungeon _dungeon;
	private string _report_id;
	private MsgBattleReport _report;
	private System.Collections.Generic.List<MsgHero> _party_heroes;
	private System.Collections.Generic.List<MsgParty> _parties;
	private MsgPickResult _pick_result;
	private MsgEquip _reward_equip;
	private MsgScene _scene;
	/// <summary>
	/// Because this is an int and can never be null, the boss_point_gain flag alone tells whether a
	/// value was set.
	/// </summary>
	private int _boss_point_gain;
	private MsgPrisonInfo _prison_info;

	public Isset __isset;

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

	public MsgDungeon Dungeon
	{
		get
		{
			return _dungeon;
		}
		set
		{
			__isset.dungeon = true;
			this._dungeon = value;
					}
	}

	public string Report_id
	{
		get
		{
			return _report_id;
		}
		set
		{
			__isset.report_id = true;
			this._report_id = value;
					}
	}

	public MsgBattleReport Report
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

	public System.Collections.Generic.List<MsgHero> Party_heroes
	{
		get
		{
			return _party_heroes;
		}
		set
		{
			__isset.party_heroes = true;
			this._party_heroes = value;
					}
	}

	public System.Collections.Generic.List<MsgParty> Parties
	{
		get
		{
			return _parties;
		}
		set
		{
			__isset.parties = true;
			this._parties = value;
					}
	}

	public MsgPickResult Pick_result
	{
		get
		{
			return _pick_result;
		}
		set
		{
			__isset.pick_result = true;
			this._pick_result = value;
					}
	}

	public MsgEquip Reward_equip
	{
		get
		{
			return _reward_equip;
		}
		set
		{
			__isset.reward_equip = true;
			this._reward_equip = value;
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

	public int Boss_point_gain
	{
		get
		{
			return _boss_point_gain;
		}
		set
		{
			__isset.boss_point_gain = true;
			this._boss_point_gain = value;
					}
	}

	public MsgPrisonInfo Prison_info
	{
		get
		{
			return _prison_info;
		}
		set
		{
			__isset.prison_info = true;
			this._prison_info = value;
					}
	}

	/// <summary>
	/// JSON counterpart of the binary Read. Each nested object is created fresh and filled by its
	/// own Read with the same use_schema value, so an entire tree must be keyed consistently,
	/// either all by IDs or all by names. Field 10, for example, is keyed "10" under the schema and
	/// "boss_point_gain" otherwise.
	/// </summary>
	public void Read(LitJson.JsonData _v_a_l_u_e , bool use_schema)
	{
		string name;
		if(use_schema) {
			name = "1";
		} else {
			name = "lord";
		};
		if (_v_a_l_u_e[name]!=null) {

			__isset.lord = true;
			// A new instance is built even if one already existed, so nested data from an earlier
			// read is discarded rather than merged.
			this._lord = new MsgLord();
			this._lord.Read(_v_a_l_u_e[name] , use_schema);
						;
		}
		string name1;
		if(use_schema) {
			name1 = "2";
		} else {
			name1 = "dungeon";
		};
		if (_v_a_l_u_e[name1]!=null) {

			__isset.dungeon = true;
			this._dungeon = new MsgDungeon();
			this._dungeon.Read(_v_a_l_u_e[name1] , use_schema);
						;
		}
		string name2;
		if(use_schema) {
			name2 = "3";
		} else {
			name2 = "report_id";
		};
		if (_v_a_l_u_e[name2]!=null) {

			__isset.report_id = true;
			this._report_id = (string)(_v_a_l_u_e[name2]);
			
						;
		}
		string name3;
		if(use_schema) {
			name3 = "4";
		} else {
			name3 = "report";
		};
		if (_v_a_l_u_e[name3]!=null) {

			__isset.report = true;
			this._report = new MsgBattleReport();
			this._report.Read(_v_a_l_u_e[name3] , use_schema);
						;
		}
		string name4;
		if(use_schema) {
			name4 = "5";
		} else {
			name4 = "party_heroes";
		};
		if (_v_a_l_u_e[name4]!=null) {

			__isset.party_heroes = true;
			{
				// Each array element is read into its own MsgHero and appended in order. An empty
				// array yields an empty, flagged list.
				this._party_heroes = new System.Collections.Generic.List<MsgHero>();		
				LitJson.JsonData _list_x15 = _v_a_l_u_e[name4];
				for(int _list_i16 = 0; _list_i16 < _list_x15.Count ; _list_i16++)
				{
			MsgHero _list_tmp14;
			
			_list_tmp14 = new MsgHero();
			_list_tmp14.Read(_list_x15[_list_i16] , use_schema);
			this._party_heroes.Add(_list_tmp14);
			
				}
		}
						;
		}
		string name5;
		if(use_schema) {
			name5 = "6";
		} else {
			name5 = "parties";
		};
		if (_v_a_l_u_e[name5]!=null) {

			__isset.parties = true;
			{
				this._parties = new System.Collections.Generic.List<MsgParty>();		
				LitJson.JsonData _list_x18 = _v_a_l_u_e[name5];
				for(int _list_i19 = 0; _list_i19 < _list_x18.Count ; _list_i19++)
				{
			MsgParty _list_tmp17;
			
			_list_tmp17 = new MsgParty();
			_list_tmp17.Read(_list_x18[_list_i19] , use_schema);
			this._parties.Add(_list_tmp17);
			
				}
		}
						;
		}
		string name6;
		if(use_schema) {
			name6 = "7";
		} else {
			name6 = "pick_result";
		};
		if (_v_a_l_u_e[name6]!=null) {

			__isset.pick_result = true;
			this._pick_result = new MsgPickResult();
			this._pick_result.Read(_v_a_l_u_e[name6] , use_schema);
						;
		}
		string name7;
		if(use_schema) {
			name7 = "8";
		} else {
			name7 = "reward_equip";
		};
		if (_v_a_l_u_e[name7]!=null) {

			__isset.reward_equip = true;
			this._reward_equip = new MsgEquip();
			this._reward_equip.Read(_v_a_l_u_e[name7] , use_schema);
						;
		}
		string name8;
		if(use_schema) {
			name8 = "9";
		} else {
			name8 = "scene";
		};
		if (_v_a_l_u_e[name8]!=null) {

			__isset.scene = true;
			this._scene = new MsgScene();
			this._scene.Read(_v_a_l_u_e[name8] , use_schema);
						;
		}
		string name9;
		if(use_schema) {
			name9 = "10";
		} else {
			name9 = "boss_point_gain";
		};
		if (_v_a_l_u_e[name9]!=null) {

			__isset.boss_point_gain = true;
			// This is the only plain value in the response, so no nested Read is involved; it
			// relies on JsonData's explicit int conversion.
			this._boss_point_gain = (int)(_v_a_l_u_e[name9]);
			
						;
		}
		string name10;
		if(use_schema) {
			name10 = "11";
		} else {
			name10 = "prison_info";
		};
		if (_v_a_l_u_e[name10]!=null) {

			__isset.prison_info = true;
			this._prison_info = new MsgPrisonInfo();
			this._prison_info.Read(_v_a_l_u_e[name10] , use_schema);
						;
		}
	}

	/// <summary>
	/// Same loop as the request's binary Read, extended to IDs 1 to 11. Nested structs and list
	/// elements recurse into their own Read, which consumes their fields up to their own Stop
	/// before control returns here.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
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
				// Each struct field is replaced by a new instance, and that instance is assigned
				// through the setter before it is filled. The flag is therefore already set if the
				// nested Read throws partway.
				if (field.Type == TType.Struct) {
					Lord = new MsgLord();
					Lord.Read(iprot);
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 2:
				if (field.Type == TType.Struct) {
					Dungeon = new MsgDungeon();
					Dungeon.Read(iprot);
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 3:
				if (field.Type == TType.String) {
					Report_id = iprot.ReadString();
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 4:
				if (field.Type == TType.Struct) {
					Report = new MsgBattleReport();
					Report.Read(iprot);
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 5:
				if (field.Type == TType.List) {
					{
						// The list is assigned through the setter first and then grown in place,
						// so the flag is already set while elements are still being read.
						Party_heroes = new System.Collections.Generic.List<MsgHero>();
						TList _list20 = iprot.ReadListBegin();
						for( int _i21 = 0; _i21 < _list20.Count; ++_i21)
						{
							MsgHero _elem22;
							_elem22 = new MsgHero();
							_elem22 = new MsgHero();
							_elem22.Read(iprot);
							Party_heroes.Add(_elem22);
						}
						iprot.ReadListEnd();
					}
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 6:
				if (field.Type == TType.List) {
					{
						Parties = new System.Collections.Generic.List<MsgParty>();
						TList _list23 = iprot.ReadListBegin();
						for( int _i24 = 0; _i24 < _list23.Count; ++_i24)
						{
							MsgParty _elem25;
							_elem25 = new MsgParty();
							_elem25 = new MsgParty();
							_elem25.Read(iprot);
							Parties.Add(_elem25);
						}
						iprot.ReadListEnd();
					}
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 7:
				if (field.Type == TType.Struct) {
					Pick_result = new MsgPickResult();
					Pick_result.Read(iprot);
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 8:
				if (field.Type == TType.Struct) {
					Reward_equip = new MsgEquip();
					Reward_equip.Read(iprot);
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 9:
				if (field.Type == TType.Struct) {
					Scene = new MsgScene();
					Scene.Read(iprot);
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 10:
				// The value is read with ReadI32 only when the wire type is I32. Any other wire
				// type is skipped and the previous value stays.
				if (field.Type == TType.I32) {
					Boss_point_gain = iprot.ReadI32();
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 11:
				if (field.Type == TType.Struct) {
					Prison_info = new MsgPrisonInfo();
					Prison_info.Read(iprot);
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
	/// Writes the present parts in ID order 1 to 11. Each nested message writes its own struct
	/// begin, fields and Stop inside this struct's field.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonbossResponse");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		if (Lord != null && __isset.lord) {
			field.Name = "lord";
			field.Type = TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			Lord.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Dungeon != null && __isset.dungeon) {
			field.Name = "dungeon";
			field.Type = TType.Struct;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			Dungeon.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Report_id != null && __isset.report_id) {
			field.Name = "report_id";
			field.Type = TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Report_id);
			oprot.WriteFieldEnd();
		}
		if (Report != null && __isset.report) {
			field.Name = "report";
			field.Type = TType.Struct;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			Report.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Party_heroes != null && __isset.party_heroes) {
			field.Name = "party_heroes";
			field.Type = TType.List;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
				foreach (MsgHero _iter26 in Party_heroes)
				{
					_iter26.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Parties != null && __isset.parties) {
			field.Name = "parties";
			field.Type = TType.List;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
				foreach (MsgParty _iter27 in Parties)
				{
					_iter27.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Pick_result != null && __isset.pick_result) {
			field.Name = "pick_result";
			field.Type = TType.Struct;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			Pick_result.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Reward_equip != null && __isset.reward_equip) {
			field.Name = "reward_equip";
			field.Type = TType.Struct;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			Reward_equip.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Scene != null && __isset.scene) {
			field.Name = "scene";
			field.Type = TType.Struct;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			Scene.Write(oprot);
			oprot.WriteFieldEnd();
		}
		// Only the flag is checked, so an explicitly set 0 is written while a never-set field is
		// omitted. For example, setting Boss_point_gain = 0 emits field 10 with the value 0.
		if (__isset.boss_point_gain) {
			field.Name = "boss_point_gain";
			field.Type = TType.I32;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Boss_point_gain);
			oprot.WriteFieldEnd();
		}
		if (Prison_info != null && __isset.prison_info) {
			field.Name = "prison_info";
			field.Type = TType.Struct;
			field.ID = 11;
			oprot.WriteFieldBegin(field);
			Prison_info.Write(oprot);
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Nested messages are null-checked and shown as &lt;null&gt;, while the string, int and list
	/// fields are appended directly.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgLandDungeonbossResponse(");
		__sb.Append("Lord: ");
		__sb.Append(Lord== null ? "<null>" : Lord.ToString());
		__sb.Append(",Dungeon: ");
		__sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
		__sb.Append(",Report_id: ");
		__sb.Append(Report_id);
		__sb.Append(",Report: ");
		__sb.Append(Report== null ? "<null>" : Report.ToString());
		__sb.Append(",Party_heroes: ");
		__sb.Append(Party_heroes);
		__sb.Append(",Parties: ");
		__sb.Append(Parties);
		__sb.Append(",Pick_result: ");
		__sb.Append(Pick_result== null ? "<null>" : Pick_result.ToString());
		__sb.Append(",Reward_equip: ");
		__sb.Append(Reward_equip== null ? "<null>" : Reward_equip.ToString());
		__sb.Append(",Scene: ");
		__sb.Append(Scene== null ? "<null>" : Scene.ToString());
		__sb.Append(",Boss_point_gain: ");
		__sb.Append(Boss_point_gain);
		__sb.Append(",Prison_info: ");
		__sb.Append(Prison_info== null ? "<null>" : Prison_info.ToString());
		__sb.Append(")");
		return __sb.ToString();
	}

}

/// <summary>
/// Request pairing a dungeon identifier under ID 1 with an int index under ID 2.
/// </summary>
[Serializable]
public class MsgLandDungeonchoiceRequest : Thrift.Protocol.TBase
{

	[Serializable]
	public struct Isset
	{
		public bool dungeon_id;
		public bool reward_index;
	}

	private string _dungeon_id;
	private int _reward_index;

	public Isset __isset;

	public string Dungeon_id
	{
		get
		{
			return _dungeon_id;
		}
		set
		{
			__isset.dungeon_id = true;
			this._dungeon_id = value;
					}
	}

	public int Reward_index
	{
		get
		{
			return _reward_index;
		}
		set
		{
			__isset.reward_index = true;
			this._reward_index = value;
					}
	}

	/// <summary>
	/// Follows the same keying rule as the other JSON readers: "1" and "2" under the schema, and
	/// "dungeon_id" and "reward_index" otherwise.
	/// </summary>
	public void Read(LitJson.JsonData _v_a_l_u_e , bool use_schema)
	{
		string name;
		if(use_schema) {
			name = "1";
		} else {
			name = "dungeon_id";
		};
		if (_v_a_l_u_e[name]!=null) {

			__isset.dungeon_id = true;
			this._dungeon_id = (string)(_v_a_l_u_e[name]);
			
						;
		}
		string name1;
		if(use_schema) {
			name1 = "2";
		} else {
			name1 = "reward_index";
		};
		if (_v_a_l_u_e[name1]!=null) {

			__isset.reward_index = true;
			this._reward_index = (int)(_v_a_l_u_e[name1]);
			
						;
		}
	}

	public void Read (Thrift.Protocol.TProtocol iprot)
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
					Dungeon_id = iprot.ReadString();
				} else { 
					TProtocolUtil.Skip(iprot, field.Type);
				}
				break;
				case 2:
				// A non-I32 value for ID 2 is skipped, which leaves Reward_index and its flag as
				// they were.
				if (field.Type == TType.I32) {
					Reward_index = iprot.ReadI32();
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

	public void Write(Thrift.Protocol.TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonchoiceRequest");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		if (Dungeon_id != null && __isset.dungeon_id) {
			field.Name = "dungeon_id";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Dungeon_id);
			oprot.WriteFieldEnd();
		}
		// Only the flag is checked, so an index of 0 is sent when assigned and omitted when never
		// set. The receiving instance reads 0 in both cases, and only its flag differs.
		if (__isset.reward_index) {
			field.Name = "reward_index";
			field.Type = TType.I32;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(Reward_index);
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// The int is appended by value, so an unset index shows as 0.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgLandDungeonchoiceRequest(");
		__sb.Append("Dungeon_id: ");
		__sb.Append(Dungeon_id);
		__sb.Append(",Reward_index: ");
		__sb.Append(Reward_index);
		__sb.Append(")");
		return __sb.ToString();
	}

}

/// <summary>
/// Response carrying a single nested MsgDungeon under field ID 1.
/// </summary>
[Serializable]
public class MsgLandDungeonchoiceResponse : Thrift.Protocol.TBase
{

	[Serializable]
	public struct Isset
	{
		public bool dungeon;
	}

	private MsgDungeon _dungeon;

	public Isset __isset;

	public MsgDungeon Dungeon
	{
		get
		{
			return _dungeon;
		}
		set
		{
			__isset.dungeon = true;
			this._dungeon = value;
					}
	}

	/// <summary>
	/// Reads only key "1" or key "dungeon", depending on use_schema. Any other keys in the object
	/// are ignored.
	/// </summary>
	public void Read(LitJson.JsonData _v_a_l_u_e , bool use_schema)
	{
		string name;
		if(use_schema) {
			name = "1";
		} else {
			name = "dungeon";
		};
		if (_v_a_l_u_e[name]!=null) {

			__isset.dungeon = true;
			this._dungeon = new MsgDungeon();
			this._dungeon.Read(_v_a_l_u_e[name] , use_schema);
						;
		}
	}

	/// <summary>
	/// Accepts ID 1 only as a struct. Other IDs and other wire types are skipped.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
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
				if (field.Type == TType.Struct) {
					Dungeon = new MsgDungeon();
					Dungeon.Read(iprot);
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
	/// A null or never-set Dungeon produces a struct containing only the Stop marker.
	/// </summary>
	public void Write(Thrift.Protocol.TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonchoiceResponse");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		if (Dungeon != null && __isset.dungeon) {
			field.Name = "dungeon";
			field.Type = TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			Dungeon.Write(oprot);
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgLandDungeonchoiceResponse(");
		__sb.Append("Dungeon: ");
		__sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
		__sb.Append(")");
		return __sb.ToString();
	}

}

/// <summary>
/// Response whose only field, ID 1, is a list of MsgDismantle messages.
/// </summary>
[Serializable]
public class MsgLandDungeondismantlelistResponse : Thrift.Protocol.TBase
{

	[Serializable]
	public struct Isset
	{
		public bool dismantle_list;
	}

	private System.Collections.Generic.List<MsgDismantle> _dismantle_list;

	public Isset __isset;

	public System.Collections.Generic.List<MsgDismantle> Dismantle_list
	{
		get
		{
			return _dismantle_list;
		}
		set
		{
			__isset.dismantle_list = true;
			this._dismantle_list = value;
					}
	}

	/// <summary>
	/// Builds the list from a JSON array under "1" or "dismantle_list", reading each element with
	/// the same use_schema setting as the outer call.
	/// </summary>
	public void Read(LitJson.JsonData _v_a_l_u_e , bool use_schema)
	{
		string name;
		if(use_schema) {
			name = "1";
		} else {
			name = "dismantle_list";
		};
		if (_v_a_l_u_e[name]!=null) {

			__isset.dismantle_list = true;
			{
				this._dismantle_list = new System.Collections.Generic.List<MsgDismantle>();		
				LitJson.JsonData _list_x29 = _v_a_l_u_e[name];
				for(int _list_i30 = 0; _list_i30 < _list_x29.Count ; _list_i30++)
				{
			MsgDismantle _list_tmp28;
			
			_list_tmp28 = new MsgDismantle();
			_list_tmp28.Read(_list_x29[_list_i30] , use_schema);
			this._dismantle_list.Add(_list_tmp28);
			
				}
		}
						;
		}
	}

	public void Read (Thrift.Protocol.TProtocol iprot)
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
				// Elements are read according to the count in the list header. Each MsgDismantle
				// consumes its own fields up to its Stop, so elements are decoded strictly one
				// after another.
				if (field.Type == TType.List) {
					{
						Dismantle_list = new System.Collections.Generic.List<MsgDismantle>();
						TList _list31 = iprot.ReadListBegin();
						for( int _i32 = 0; _i32 < _list31.Count; ++_i32)
						{
							MsgDismantle _elem33;
							_elem33 = new MsgDismantle();
							_elem33 = new MsgDismantle();
							_elem33.Read(iprot);
							Dismantle_list.Add(_elem33);
						}
						iprot.ReadListEnd();
					}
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

	public void Write(Thrift.Protocol.TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeondismantlelistResponse");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		if (Dismantle_list != null && __isset.dismantle_list) {
			field.Name = "dismantle_list";
			field.Type = TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			{
				// An empty but flagged list is still written, with a count of 0, so a reader gets
				// an empty list rather than none.
				oprot.WriteListBegin(new TList(TType.Struct, Dismantle_list.Count));
				foreach (MsgDismantle _iter34 in Dismantle_list)
				{
					_iter34.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Appends the list object itself rather than its elements.
	/// </summary>
	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgLandDungeondismantlelistResponse(");
		__sb.Append("Dismantle_list: ");
		__sb.Append(Dismantle_list);
		__sb.Append(")");
		return __sb.ToString();
	}

}
