/*
 * Defines Thrift messages for land dungeon recall, receive, retry and skip exchanges. Each message
 * can fill itself from LitJson data or from a Thrift protocol stream, and can write itself back to
 * a protocol. Every property setter also raises a matching flag in the class's Isset struct. Write
 * emits a field only when that flag is raised and the value is non-null. The JSON reader looks
 * fields up by numeric field ID strings or by snake_case names, chosen by use_schema, and those
 * numbers match the IDs used on the protocol side. Nested messages and list elements use their own
 * Read and Write, so one call on the root decodes or encodes the whole tree.
 */
using System;
using System.Collections.Generic;

using LitJson;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;


/// <summary>
/// Response with four optional fields: lord (ID 1), recalled_heroes (ID 2), parties (ID 3) and
/// resource_rewards (ID 4). Any of them stays null when the sender left it out.
/// </summary>
[Serializable]
public class MsgLandDungeonrecallResponse : TBase
{
	private MsgLord _lord;
	public MsgLord Lord
	{
		get
		{
			return _lord;
		}
		// Assigning through the property, even a null, marks the field as set. Write still skips a
		// null value, so both conditions must hold for the field to be output.
		set
		{
			__isset.lord = true;
			this._lord = value;
		}
	}

	private List<MsgHero> _recalled_heroes;
	public List<MsgHero> Recalled_heroes
	{
		get
		{
			return _recalled_heroes;
		}
		set
		{
			__isset.recalled_heroes = true;
			this._recalled_heroes = value;
		}
	}

	private List<MsgParty> _parties;
	public List<MsgParty> Parties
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

	private List<MsgReward> _resource_rewards;
	public List<MsgReward> Resource_rewards
	{
		get
		{
			return _resource_rewards;
		}
		set
		{
			__isset.resource_rewards = true;
			this._resource_rewards = value;
		}
	}

	/// <summary>
	/// Holds one presence flag per field. As a struct inside the owner it starts all false on
	/// construction. Copying it into a local copies the flags by value, so changes must go through
	/// __isset itself.
	/// </summary>
	[Serializable]
	public struct Isset
	{
		public bool lord;
		public bool recalled_heroes;
		public bool parties;
		public bool resource_rewards;
	}
	/// <summary>
	/// Public, so a caller can clear a flag to keep a field out of Write without nulling its value.
	/// </summary>
	public Isset __isset;

	public MsgLandDungeonrecallResponse(){
	}

	/// <summary>
	/// Fills fields from a JSON object. use_schema true selects the keys "1" to "4"; false selects
	/// the field names. Only non-null entries are applied, and absent fields keep whatever they
	/// held before. Example: with use_schema true and {"2":[{..},{..}]}, Recalled_heroes becomes a
	/// new list of two MsgHero, each filled by MsgHero.Read with the same use_schema, while Lord is
	/// left as it was.
	/// </summary>
	public void Read (JsonData _value, bool use_schema)
	{
		string lord_field = null;
		if (use_schema) lord_field = "1";
		else lord_field = "lord";

		if (_value[lord_field] != null)
		{
			__isset.lord = true;
			Lord = new MsgLord();
			Lord.Read (_value[lord_field], use_schema);
		}

		string recalled_heroes_field = null;
		if (use_schema) recalled_heroes_field = "2";
		else recalled_heroes_field = "recalled_heroes";

		if (_value[recalled_heroes_field] != null)
		{
			__isset.recalled_heroes = true;
			Recalled_heroes = new List<MsgHero>();
			if (_value[recalled_heroes_field] != null)
			{
				JsonData _value_list_recalled_heroes = _value[recalled_heroes_field];
				// Elements are read in array order, so the list keeps the sender's ordering. An
				// empty array yields an empty, non-null list, which Write later emits with count
				// zero.
				for (int _i_recalled_heroes = 0; _i_recalled_heroes < _value_list_recalled_heroes.Count; ++_i_recalled_heroes)
				{
					MsgHero _value_recalled_heroes;

					_value_recalled_heroes = new MsgHero();
					_value_recalled_heroes.Read(_value_list_recalled_heroes[_i_recalled_heroes], use_schema);
					Recalled_heroes.Add(_value_recalled_heroes);
				}
			}
		}

		string parties_field = null;
		if (use_schema) parties_field = "3";
		else parties_field = "parties";

		if (_value[parties_field] != null)
		{
			__isset.parties = true;
			Parties = new List<MsgParty>();
			if (_value[parties_field] != null)
			{
				JsonData _value_list_parties = _value[parties_field];
				for (int _i_parties = 0; _i_parties < _value_list_parties.Count; ++_i_parties)
				{
					MsgParty _value_parties;

					_value_parties = new MsgParty();
					_value_parties.Read(_value_list_parties[_i_parties], use_schema);
					Parties.Add(_value_parties);
				}
			}
		}

		string resource_rewards_field = null;
		if (use_schema) resource_rewards_field = "4";
		else resource_rewards_field = "resource_rewards";

		// Resource_rewards is replaced by a fresh list, never appended to. When the key is
		// present, rewards from an earlier Read on this instance are dropped.
		if (_value[resource_rewards_field] != null)
		{
			__isset.resource_rewards = true;
			Resource_rewards = new List<MsgReward>();
			if (_value[resource_rewards_field] != null)
			{
				JsonData _value_list_resource_rewards = _value[resource_rewards_field];
				for (int _i_resource_rewards = 0; _i_resource_rewards < _value_list_resource_rewards.Count; ++_i_resource_rewards)
				{
					MsgReward _value_resource_rewards;

					_value_resource_rewards = new MsgReward();
					_value_resource_rewards.Read(_value_list_resource_rewards[_i_resource_rewards], use_schema);
					Resource_rewards.Add(_value_resource_rewards);
				}
			}
		}
	}

	/// <summary>
	/// Reads fields until the Stop marker and dispatches on field ID. A field whose wire type
	/// differs from the expected one, or whose ID is unknown, is consumed with TProtocolUtil.Skip.
	/// That keeps the stream aligned, so a message carrying extra fields still decodes.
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
					if (field.Type == TType.Struct) {
						Lord = new MsgLord();
						Lord.Read (iprot);
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.List) {
						Recalled_heroes = new List<MsgHero>();
						{
							// The count from ReadListBegin drives the loop, and each element is
							// decoded as a MsgHero struct. ReadListEnd must follow the last
							// element.
							TList _list = iprot.ReadListBegin();
							for( int _i7 = 0; _i7 < _list.Count; ++_i7)
							{
								MsgHero _elem = new MsgHero();
								_elem = new MsgHero();
								_elem.Read (iprot);
								Recalled_heroes.Add(_elem);
							}
							iprot.ReadListEnd();
						}
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.List) {
						Parties = new List<MsgParty>();
						{
							TList _list = iprot.ReadListBegin();
							for( int _i9 = 0; _i9 < _list.Count; ++_i9)
							{
								MsgParty _elem = new MsgParty();
								_elem = new MsgParty();
								_elem.Read (iprot);
								Parties.Add(_elem);
							}
							iprot.ReadListEnd();
						}
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.List) {
						Resource_rewards = new List<MsgReward>();
						{
							TList _list = iprot.ReadListBegin();
							for( int _i11 = 0; _i11 < _list.Count; ++_i11)
							{
								MsgReward _elem = new MsgReward();
								_elem = new MsgReward();
								_elem.Read (iprot);
								Resource_rewards.Add(_elem);
							}
							iprot.ReadListEnd();
						}
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
			default: 
				TProtocolUtil.Skip (iprot, field.Type);
					break;
			}
			// Called after every handled or skipped field, before the next ReadFieldBegin.
			iprot.ReadFieldEnd();
		}
		iprot.ReadStructEnd();
	}

	/// <summary>
	/// Writes the struct header, then each present field in ID order, then the Stop marker that the
	/// reader's loop waits for. Example: with only Parties set to a list of three, the output is
	/// one field (ID 3, type List) holding a struct list header of count 3, followed by three
	/// MsgParty encodings.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonrecallResponse");
		oprot.WriteStructBegin(struc);
		// One TField value is reused. Every field block sets Name, Type and ID before
		// WriteFieldBegin, so nothing carries over from the previous field.
		TField field = new TField();
		if (Lord != null && __isset.lord) {
			field.Name = "lord";
			field.Type = TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			Lord.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Recalled_heroes != null && __isset.recalled_heroes) {
			field.Name = "recalled_heroes";
			field.Type = TType.List;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			{
				// The header records Struct as the element type and the current count. The list
				// must not change between this call and the end of the loop.
				oprot.WriteListBegin(new TList(TType.Struct, Recalled_heroes.Count));
				foreach (MsgHero _iter15 in Recalled_heroes)
				{
					_iter15.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Parties != null && __isset.parties) {
			field.Name = "parties";
			field.Type = TType.List;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
				foreach (MsgParty _iter16 in Parties)
				{
					_iter16.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Resource_rewards != null && __isset.resource_rewards) {
			field.Name = "resource_rewards";
			field.Type = TType.List;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Resource_rewards.Count));
				foreach (MsgReward _iter17 in Resource_rewards)
				{
					_iter17.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		// Without this marker a reader's field loop would have no terminator.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Nested messages print through their own ToString, or "&lt;null&gt;" when unset. The lists go
	/// straight to Append, which prints a List's type name rather than its elements and prints
	/// nothing for a null list.
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgLandDungeonrecallResponse(");
		__sb.Append("Lord: ");
		__sb.Append(Lord== null ? "<null>" : Lord.ToString());
		__sb.Append(",Recalled_heroes: ");
		__sb.Append(Recalled_heroes);
		__sb.Append(",Parties: ");
		__sb.Append(Parties);
		__sb.Append(",Resource_rewards: ");
		__sb.Append(Resource_rewards);
		__sb.Append(")");
		return __sb.ToString();
	}
}

/// <summary>
/// Request with a single optional string, dungeon_id, at field ID 1.
/// </summary>
[Serializable]
public class MsgLandDungeonreceiveRequest : TBase
{
	private string _dungeon_id;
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

	[Serializable]
	public struct Isset
	{
		public bool dungeon_id;
	}
	public Isset __isset;

	public MsgLandDungeonreceiveRequest(){
	}

	/// <summary>
	/// With use_schema true the key is "1", otherwise "dungeon_id". The value goes through
	/// LitJson's explicit string conversion, so the entry is expected to hold a JSON string.
	/// </summary>
	public void Read (JsonData _value, bool use_schema)
	{
		string dungeon_id_field = null;
		if (use_schema) dungeon_id_field = "1";
		else dungeon_id_field = "dungeon_id";

		if (_value[dungeon_id_field] != null)
		{
			__isset.dungeon_id = true;
			Dungeon_id = (string)_value[dungeon_id_field];
		}
	}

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
					// Only a String-typed field 1 is accepted. Any other type under ID 1 is
					// skipped, and Dungeon_id keeps its previous value.
					if (field.Type == TType.String) {
						Dungeon_id = iprot.ReadString();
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
		TStruct struc = new TStruct("MsgLandDungeonreceiveRequest");
		oprot.WriteStructBegin(struc);
		TField field = new TField();
		// A null Dungeon_id is never written even when flagged, so the reader sees no field 1 at
		// all. An empty string is written because it is non-null.
		if (Dungeon_id != null && __isset.dungeon_id) {
			field.Name = "dungeon_id";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Dungeon_id);
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgLandDungeonreceiveRequest(");
		__sb.Append("Dungeon_id: ");
		__sb.Append(Dungeon_id);
		__sb.Append(")");
		return __sb.ToString();
	}
}

/// <summary>
/// Response with six optional fields: lord (1), dungeon (2), party_heroes (3), parties (4), spawns
/// (5) and prison_info (6). Three are single nested messages and three are lists of nested
/// messages.
/// </summary>
[Serializable]
public class MsgLandDungeonreceiveResponse : TBase
{
	private MsgLord _lord;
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

	private MsgDungeon _dungeon;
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

	private List<MsgHero> _party_heroes;
	public List<MsgHero> Party_heroes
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

	private List<MsgParty> _parties;
	public List<MsgParty> Parties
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

	private List<MsgSpawn> _spawns;
	public List<MsgSpawn> Spawns
	{
		get
		{
			return _spawns;
		}
		set
		{
			__isset.spawns = true;
			this._spawns = value;
		}
	}

	private MsgPrisonInfo _prison_info;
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

	[Serializable]
	public struct Isset
	{
		public bool lord;
		public bool dungeon;
		public bool party_heroes;
		public bool parties;
		public bool spawns;
		public bool prison_info;
	}
	public Isset __isset;

	public MsgLandDungeonreceiveResponse(){
	}

	/// <summary>
	/// Uses the same key choice as the other readers, with keys "1" to "6" in the order listed on
	/// the class. Each field is handled on its own, so a missing dungeon does not stop spawns from
	/// being read.
	/// </summary>
	public void Read (JsonData _value, bool use_schema)
	{
		string lord_field = null;
		if (use_schema) lord_field = "1";
		else lord_field = "lord";

		if (_value[lord_field] != null)
		{
			__isset.lord = true;
			Lord = new MsgLord();
			Lord.Read (_value[lord_field], use_schema);
		}

		string dungeon_field = null;
		if (use_schema) dungeon_field = "2";
		else dungeon_field = "dungeon";

		if (_value[dungeon_field] != null)
		{
			__isset.dungeon = true;
			Dungeon = new MsgDungeon();
			Dungeon.Read (_value[dungeon_field], use_schema);
		}

		string party_heroes_field = null;
		if (use_schema) party_heroes_field = "3";
		else party_heroes_field = "party_heroes";

		if (_value[party_heroes_field] != null)
		{
			__isset.party_heroes = true;
			Party_heroes = new List<MsgHero>();
			if (_value[party_heroes_field] != null)
			{
				JsonData _value_list_party_heroes = _value[party_heroes_field];
				for (int _i_party_heroes = 0; _i_party_heroes < _value_list_party_heroes.Count; ++_i_party_heroes)
				{
					MsgHero _value_party_heroes;

					_value_party_heroes = new MsgHero();
					_value_party_heroes.Read(_value_list_party_heroes[_i_party_heroes], use_schema);
					Party_heroes.Add(_value_party_heroes);
				}
			}
		}

		string parties_field = null;
		if (use_schema) parties_field = "4";
		else parties_field = "parties";

		if (_value[parties_field] != null)
		{
			__isset.parties = true;
			Parties = new List<MsgParty>();
			if (_value[parties_field] != null)
			{
				JsonData _value_list_parties = _value[parties_field];
				for (int _i_parties = 0; _i_parties < _value_list_parties.Count; ++_i_parties)
				{
					MsgParty _value_parties;

					_value_parties = new MsgParty();
					_value_parties.Read(_value_list_parties[_i_parties], use_schema);
					Parties.Add(_value_parties);
				}
			}
		}

		// With use_schema false only the key "spawns" is consulted, so a key "5" in the same
		// object has no effect on this field.
		string spawns_field = null;
		if (use_schema) spawns_field = "5";
		else spawns_field = "spawns";

		if (_value[spawns_field] != null)
		{
			__isset.spawns = true;
			Spawns = new List<MsgSpawn>();
			if (_value[spawns_field] != null)
			{
				JsonData _value_list_spawns = _value[spawns_field];
				for (int _i_spawns = 0; _i_spawns < _value_list_spawns.Count; ++_i_spawns)
				{
					MsgSpawn _value_spawns;

					_value_spawns = new MsgSpawn();
					_value_spawns.Read(_value_list_spawns[_i_spawns], use_schema);
					Spawns.Add(_value_spawns);
				}
			}
		}

		string prison_info_field = null;
		if (use_schema) prison_info_field = "6";
		else prison_info_field = "prison_info";

		if (_value[prison_info_field] != null)
		{
			__isset.prison_info = true;
			Prison_info = new MsgPrisonInfo();
			Prison_info.Read (_value[prison_info_field], use_schema);
		}
	}

	/// <summary>
	/// Accepts the six IDs in any order on the wire. A repeated ID replaces the earlier value, and
	/// a list is replaced wholesale rather than appended to.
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
					if (field.Type == TType.Struct) {
						Lord = new MsgLord();
						Lord.Read (iprot);
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.Struct) {
						Dungeon = new MsgDungeon();
						Dungeon.Read (iprot);
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.List) {
						Party_heroes = new List<MsgHero>();
						{
							TList _list = iprot.ReadListBegin();
							for( int _i19 = 0; _i19 < _list.Count; ++_i19)
							{
								MsgHero _elem = new MsgHero();
								_elem = new MsgHero();
								_elem.Read (iprot);
								Party_heroes.Add(_elem);
							}
							iprot.ReadListEnd();
						}
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.List) {
						Parties = new List<MsgParty>();
						{
							TList _list = iprot.ReadListBegin();
							for( int _i21 = 0; _i21 < _list.Count; ++_i21)
							{
								MsgParty _elem = new MsgParty();
								_elem = new MsgParty();
								_elem.Read (iprot);
								Parties.Add(_elem);
							}
							iprot.ReadListEnd();
						}
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == TType.List) {
						Spawns = new List<MsgSpawn>();
						{
							TList _list = iprot.ReadListBegin();
							for( int _i23 = 0; _i23 < _list.Count; ++_i23)
							{
								MsgSpawn _elem = new MsgSpawn();
								_elem = new MsgSpawn();
								_elem.Read (iprot);
								Spawns.Add(_elem);
							}
							iprot.ReadListEnd();
						}
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				// prison_info is decoded as a struct by MsgPrisonInfo.Read. A List or any other
				// type under ID 6 is skipped.
				case 6:
					if (field.Type == TType.Struct) {
						Prison_info = new MsgPrisonInfo();
						Prison_info.Read (iprot);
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

	/// <summary>
	/// Emits fields in the fixed order 1 to 6, whatever order they were set or read in. Example: a
	/// response read from JSON holding only lord and spawns writes field 1, then field 5, then
	/// Stop.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonreceiveResponse");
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
		if (Party_heroes != null && __isset.party_heroes) {
			field.Name = "party_heroes";
			field.Type = TType.List;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Party_heroes.Count));
				foreach (MsgHero _iter24 in Party_heroes)
				{
					_iter24.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Parties != null && __isset.parties) {
			field.Name = "parties";
			field.Type = TType.List;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Parties.Count));
				foreach (MsgParty _iter25 in Parties)
				{
					_iter25.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Spawns != null && __isset.spawns) {
			field.Name = "spawns";
			field.Type = TType.List;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			{
				oprot.WriteListBegin(new TList(TType.Struct, Spawns.Count));
				foreach (MsgSpawn _iter26 in Spawns)
				{
					_iter26.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		if (Prison_info != null && __isset.prison_info) {
			field.Name = "prison_info";
			field.Type = TType.Struct;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			Prison_info.Write(oprot);
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Dungeon and Prison_info get the same null handling as Lord. The three lists print the same
	/// way as in the recall response.
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgLandDungeonreceiveResponse(");
		__sb.Append("Lord: ");
		__sb.Append(Lord== null ? "<null>" : Lord.ToString());
		__sb.Append(",Dungeon: ");
		__sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
		__sb.Append(",Party_heroes: ");
		__sb.Append(Party_heroes);
		__sb.Append(",Parties: ");
		__sb.Append(Parties);
		__sb.Append(",Spawns: ");
		__sb.Append(Spawns);
		__sb.Append(",Prison_info: ");
		__sb.Append(Prison_info== null ? "<null>" : Prison_info.ToString());
		__sb.Append(")");
		return __sb.ToString();
	}
}

/// <summary>
/// Same shape as the receive request: one optional string dungeon_id at ID 1, with its own struct
/// name passed to TStruct.
/// </summary>
[Serializable]
public class MsgLandDungeonretryRequest : TBase
{
	private string _dungeon_id;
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

	[Serializable]
	public struct Isset
	{
		public bool dungeon_id;
	}
	public Isset __isset;

	public MsgLandDungeonretryRequest(){
	}

	/// <summary>
	/// An entry whose value is null leaves both Dungeon_id and its flag untouched.
	/// </summary>
	public void Read (JsonData _value, bool use_schema)
	{
		string dungeon_id_field = null;
		if (use_schema) dungeon_id_field = "1";
		else dungeon_id_field = "dungeon_id";

		if (_value[dungeon_id_field] != null)
		{
			__isset.dungeon_id = true;
			Dungeon_id = (string)_value[dungeon_id_field];
		}
	}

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
						Dungeon_id = iprot.ReadString();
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
	/// When Dungeon_id is set, the output is the field header, the string and the Stop marker.
	/// Otherwise it is only the struct bracket and Stop, which the reader decodes as a request with
	/// nothing set.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonretryRequest");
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
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgLandDungeonretryRequest(");
		__sb.Append("Dungeon_id: ");
		__sb.Append(Dungeon_id);
		__sb.Append(")");
		return __sb.ToString();
	}
}

/// <summary>
/// Response with two optional nested messages, lord (ID 1) and dungeon (ID 2), and no lists.
/// </summary>
[Serializable]
public class MsgLandDungeonretryResponse : TBase
{
	private MsgLord _lord;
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

	private MsgDungeon _dungeon;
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

	[Serializable]
	public struct Isset
	{
		public bool lord;
		public bool dungeon;
	}
	public Isset __isset;

	public MsgLandDungeonretryResponse(){
	}

	/// <summary>
	/// Each present entry builds a fresh MsgLord or MsgDungeon and passes it the sub-object with
	/// the same use_schema. Nested keys therefore follow the same numeric-or-name choice.
	/// </summary>
	public void Read (JsonData _value, bool use_schema)
	{
		string lord_field = null;
		if (use_schema) lord_field = "1";
		else lord_field = "lord";

		if (_value[lord_field] != null)
		{
			__isset.lord = true;
			Lord = new MsgLord();
			Lord.Read (_value[lord_field], use_schema);
		}

		string dungeon_field = null;
		if (use_schema) dungeon_field = "2";
		else dungeon_field = "dungeon";

		if (_value[dungeon_field] != null)
		{
			__isset.dungeon = true;
			Dungeon = new MsgDungeon();
			Dungeon.Read (_value[dungeon_field], use_schema);
		}
	}

	/// <summary>
	/// A Struct-typed field 1 or 2 replaces the current nested message with a new instance. Other
	/// types and IDs are skipped.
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
					if (field.Type == TType.Struct) {
						Lord = new MsgLord();
						Lord.Read (iprot);
					} else {
						TProtocolUtil.Skip (iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.Struct) {
						Dungeon = new MsgDungeon();
						Dungeon.Read (iprot);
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

	/// <summary>
	/// Lord.Write and Dungeon.Write run between the field header and WriteFieldEnd, so nested
	/// output is framed inside its parent field.
	/// </summary>
	public void Write(TProtocol oprot) {
		TStruct struc = new TStruct("MsgLandDungeonretryResponse");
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
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Both nested messages print through their ToString, or "&lt;null&gt;" when unset. Unlike the
	/// list-bearing responses, this string is fully expanded.
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgLandDungeonretryResponse(");
		__sb.Append("Lord: ");
		__sb.Append(Lord== null ? "<null>" : Lord.ToString());
		__sb.Append(",Dungeon: ");
		__sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
		__sb.Append(")");
		return __sb.ToString();
	}
}

/// <summary>
/// Request naming the dungeon by its dungeon_id string at field ID 1. Its readers and writer behave
/// like those of the retry and receive requests.
/// </summary>
[Serializable]
public class MsgLandDungeonskipRequest : TBase
{
	private string _dungeon_id;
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

	[Serializable]
	public struct Isset
	{
		public bool dungeon_id;
	}
	public Isset __isset;

	public MsgLandDungeonskipRequest(){
	}

	/// <summary>
	/// Example: with use_schema false and {"dungeon_id":"d1"}, Dungeon_id becomes "d1" and
	/// __isset.dungeon_id becomes true. A later Write then emits it as field 1.
	/// </summary>
	public void Read (JsonData _value, bool use_schema)
	{
		string dungeon_id_field = null;
		if (use_schema) dungeon_id_field = "1";
		else dungeon_id_field = "dungeon_id";

		if (_value[dungeon_id_field] != null)
		{
			__isset.dungeon_id = true;
			Dungeon_id = (string)_value[dungeon_id_field];
		}
	}

	/// <summary>
	/// Counterpart of the JSON reader for protocol streams. Field 1 must arrive as a String, and
	/// the loop ends only at the Stop marker.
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
						Dungeon_id = iprot.ReadString();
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
		TStruct struc = new TStruct("MsgLandDungeonskipRequest");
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
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	/// <summary>
	/// Dungeon_id is appended directly. A null id appends nothing, giving
	/// "MsgLandDungeonskipRequest(Dungeon_id: )".
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgLandDungeonskipRequest(");
		__sb.Append("Dungeon_id: ");
		__sb.Append(Dungeon_id);
		__sb.Append(")");
		return __sb.ToString();
	}
}
