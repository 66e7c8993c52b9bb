/*
 * Converts a MsgLegionRaidinfoResponse between objects and two wire forms: a LitJson tree and a
 * Thrift protocol stream. Ten fields each pair a private value with a property whose setter raises
 * a flag in __isset. The two Read overloads fill values and flags from input; Write reads the
 * flags back and emits only flagged fields, and only non-null ones for reference types. Nested
 * structs and reward list elements delegate to their own Read or Write with the same protocol or
 * the same use_schema setting. Reading never resets fields, so anything missing from the input
 * keeps its earlier value.
 */
using System;

[Serializable]
public class MsgLegionRaidinfoResponse : Thrift.Protocol.TBase
{
	/// <summary>
	/// Defaults to all false. A flag becomes true when its setter runs or when the JSON Read finds
	/// the key; nothing here lowers it again.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool active_elite;
		public bool status_raid;
		public bool rewards;
		public bool reward_elite;
		public bool lord_simple;
		public bool legion;
		public bool opp_legion;
		public bool hit_count;
		public bool all_out_factor;
		public bool type_raid_result;
	}

	/// <summary>
	/// Active_elite and Reward_elite share the type MsgDevanElite, and Legion and Opp_legion share
	/// MsgLegion. On the wire they are told apart only by field ID or key, so swapping IDs would
	/// swap their contents.
	/// </summary>
	public MsgDevanElite Active_elite {
		get { return _active_elite; }
		set {
			__isset.active_elite = true;
			this._active_elite = value;
		}
	}

	public string Status_raid {
		get { return _status_raid; }
		set {
			__isset.status_raid = true;
			this._status_raid = value;
		}
	}

	public System.Collections.Generic.List<MsgReward> Rewards {
		get { return _rewards; }
		set {
			__isset.rewards = true;
			this._rewards = value;
		}
	}

	public MsgDevanElite Reward_elite {
		get { return _reward_elite; }
		set {
			__isset.reward_elite = true;
			this._reward_elite = value;
		}
	}

	public MsgLord Lord_simple {
		get { return _lord_simple; }
		set {
			__isset.lord_simple = true;
			this._lord_simple = value;
		}
	}

	public MsgLegion Legion {
		get { return _legion; }
		set {
			__isset.legion = true;
			this._legion = value;
		}
	}

	public MsgLegion Opp_legion {
		get { return _opp_legion; }
		set {
			__isset.opp_legion = true;
			this._opp_legion = value;
		}
	}

	/// <summary>
	/// Hit_count and All_out_factor are ints, so Write sends them whenever their flag is up, even
	/// when the value is 0. A value that was never assigned is not sent at all.
	/// </summary>
	public int Hit_count {
		get { return _hit_count; }
		set {
			__isset.hit_count = true;
			this._hit_count = value;
		}
	}

	public int All_out_factor {
		get { return _all_out_factor; }
		set {
			__isset.all_out_factor = true;
			this._all_out_factor = value;
		}
	}

	public string Type_raid_result {
		get { return _type_raid_result; }
		set {
			__isset.type_raid_result = true;
			this._type_raid_result = value;
		}
	}

	private MsgDevanElite _active_elite;
	private string _status_raid;
	private System.Collections.Generic.List<MsgReward> _rewards;
	private MsgDevanElite _reward_elite;
	private MsgLord _lord_simple;
	private MsgLegion _legion;
	private MsgLegion _opp_legion;
	private int _hit_count;
	private int _all_out_factor;
	private string _type_raid_result;

	/// <summary>
	/// Public so callers can inspect or clear presence directly. Clearing a flag keeps the value
	/// but removes the field from Write.
	/// </summary>
	public Isset __isset;

	public MsgLegionRaidinfoResponse() {
	}

	/// <summary>
	/// The use_schema argument picks numeric string keys "1" to "10" or field names. For instance,
	/// type_raid_result is looked up under "10" or "type_raid_result". An entry is used only when
	/// it is non-null, and this method sets the flag directly instead of calling the setter.
	/// </summary>
	public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
	{
		string sintactive_elite = null;
		if (use_schema) {
			sintactive_elite = "1";
		} else {
			sintactive_elite = "active_elite";
		}
		if (_v_a_l_u_e [sintactive_elite] != null) {
			__isset.active_elite = true;
			{
				_active_elite = new MsgDevanElite ();
				_active_elite.Read (_v_a_l_u_e [sintactive_elite], use_schema);
			}
		}
		string sintstatus_raid = null;
		if (use_schema) {
			sintstatus_raid = "2";
		} else {
			sintstatus_raid = "status_raid";
		}
		if (_v_a_l_u_e [sintstatus_raid] != null) {
			__isset.status_raid = true;
			{
				_status_raid = (string)_v_a_l_u_e [sintstatus_raid];
			}
		}
		string sintrewards = null;
		if (use_schema) {
			sintrewards = "3";
		} else {
			sintrewards = "rewards";
		}
		if (_v_a_l_u_e [sintrewards] != null) {
			__isset.rewards = true;
			{
				// Builds a new list from the JSON array, one MsgReward per element, read in array
				// order with the same use_schema choice. An empty array yields an empty list whose
				// flag is still set.
				_rewards = new System.Collections.Generic.List<MsgReward> ();
				LitJson.JsonData _list263 = _v_a_l_u_e [sintrewards];
				for (int _i264 = 0; _i264 < _list263.Count; ++_i264) {
					MsgReward _elem265;
					_elem265 = new MsgReward ();
					_elem265.Read (_list263 [_i264], use_schema);
					_rewards.Add (_elem265);
				}
			}
		}
		string sintreward_elite = null;
		if (use_schema) {
			sintreward_elite = "4";
		} else {
			sintreward_elite = "reward_elite";
		}
		if (_v_a_l_u_e [sintreward_elite] != null) {
			__isset.reward_elite = true;
			{
				_reward_elite = new MsgDevanElite ();
				_reward_elite.Read (_v_a_l_u_e [sintreward_elite], use_schema);
			}
		}
		string sintlord_simple = null;
		if (use_schema) {
			sintlord_simple = "5";
		} else {
			sintlord_simple = "lord_simple";
		}
		if (_v_a_l_u_e [sintlord_simple] != null) {
			__isset.lord_simple = true;
			{
				_lord_simple = new MsgLord ();
				_lord_simple.Read (_v_a_l_u_e [sintlord_simple], use_schema);
			}
		}
		string sintlegion = null;
		if (use_schema) {
			sintlegion = "6";
		} else {
			sintlegion = "legion";
		}
		if (_v_a_l_u_e [sintlegion] != null) {
			__isset.legion = true;
			{
				_legion = new MsgLegion ();
				_legion.Read (_v_a_l_u_e [sintlegion], use_schema);
			}
		}
		string sintopp_legion = null;
		if (use_schema) {
			sintopp_legion = "7";
		} else {
			sintopp_legion = "opp_legion";
		}
		if (_v_a_l_u_e [sintopp_legion] != null) {
			__isset.opp_legion = true;
			{
				_opp_legion = new MsgLegion ();
				_opp_legion.Read (_v_a_l_u_e [sintopp_legion], use_schema);
			}
		}
		string sinthit_count = null;
		if (use_schema) {
			sinthit_count = "8";
		} else {
			sinthit_count = "hit_count";
		}
		if (_v_a_l_u_e [sinthit_count] != null) {
			__isset.hit_count = true;
			{
				// The explicit JsonData-to-int conversion provides the value. The flag is raised
				// before the conversion, so it stays set even if the conversion fails.
				_hit_count = (int)_v_a_l_u_e [sinthit_count];
			}
		}
		string sintall_out_factor = null;
		if (use_schema) {
			sintall_out_factor = "9";
		} else {
			sintall_out_factor = "all_out_factor";
		}
		if (_v_a_l_u_e [sintall_out_factor] != null) {
			__isset.all_out_factor = true;
			{
				_all_out_factor = (int)_v_a_l_u_e [sintall_out_factor];
			}
		}
		string sinttype_raid_result = null;
		if (use_schema) {
			sinttype_raid_result = "10";
		} else {
			sinttype_raid_result = "type_raid_result";
		}
		if (_v_a_l_u_e [sinttype_raid_result] != null) {
			__isset.type_raid_result = true;
			{
				_type_raid_result = (string)_v_a_l_u_e [sinttype_raid_result];
			}
		}
	}

	/// <summary>
	/// Loops over fields until Thrift's Stop marker and dispatches on field ID. Each case accepts
	/// only its declared wire type and skips anything else, as the default case does with unknown
	/// IDs, so newer or mismatched fields are consumed without being stored. Assignments go through
	/// the properties, which raise the flags.
	/// </summary>
	public void Read (Thrift.Protocol.TProtocol iprot)
	{
		iprot.ReadStructBegin ();
		while (true) {
			Thrift.Protocol.TField field = iprot.ReadFieldBegin ();
			if (field.Type == Thrift.Protocol.TType.Stop) {
				break;
			}
			switch (field.ID) {
			case 1:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Active_elite = new MsgDevanElite ();
					this.Active_elite.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 2:
				if (field.Type == Thrift.Protocol.TType.String) {
					this.Status_raid = iprot.ReadString ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 3:
				if (field.Type == Thrift.Protocol.TType.List) {
					{
						this.Rewards = new System.Collections.Generic.List<MsgReward> ();
						// Reads the declared count of struct elements into a fresh list.
						// ReadListEnd closes the list before ReadFieldEnd closes the field.
						Thrift.Protocol.TList _list266 = iprot.ReadListBegin ();
						for (int _i267 = 0; _i267 < _list266.Count; ++_i267) {
							MsgReward _elem268;
							_elem268 = new MsgReward ();
							_elem268 = new MsgReward ();
							_elem268.Read (iprot);
							this.Rewards.Add (_elem268);
						}
						iprot.ReadListEnd ();
					}
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 4:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Reward_elite = new MsgDevanElite ();
					this.Reward_elite.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 5:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Lord_simple = new MsgLord ();
					this.Lord_simple.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 6:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Legion = new MsgLegion ();
					this.Legion.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 7:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Opp_legion = new MsgLegion ();
					this.Opp_legion.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 8:
				if (field.Type == Thrift.Protocol.TType.I32) {
					this.Hit_count = iprot.ReadI32 ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 9:
				if (field.Type == Thrift.Protocol.TType.I32) {
					this.All_out_factor = iprot.ReadI32 ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 10:
				if (field.Type == Thrift.Protocol.TType.String) {
					this.Type_raid_result = iprot.ReadString ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			default:
				Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				break;
			}
			iprot.ReadFieldEnd ();
		}
		iprot.ReadStructEnd ();
	}

	/// <summary>
	/// Writes the fields in ascending ID order, 1 to 10, under the struct name. The single TField
	/// is overwritten before each WriteFieldBegin, so every block must set its name, type and ID
	/// before the call.
	/// </summary>
	public void Write (Thrift.Protocol.TProtocol oprot) {
		Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct ("MsgLegionRaidinfoResponse");
		oprot.WriteStructBegin (struc);
		Thrift.Protocol.TField field = new Thrift.Protocol.TField ();
		if (Active_elite != null && __isset.active_elite) {
			field.Name = "active_elite";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin (field);
			Active_elite.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (Status_raid != null && __isset.status_raid) {
			field.Name = "status_raid";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin (field);
			oprot.WriteString (Status_raid);
			oprot.WriteFieldEnd ();
		}
		if (Rewards != null && __isset.rewards) {
			field.Name = "rewards";
			field.Type = Thrift.Protocol.TType.List;
			field.ID = 3;
			oprot.WriteFieldBegin (field);
			{
				// The header states the element type and Rewards.Count ahead of the elements,
				// which a reader relies on to know how many structs follow.
				oprot.WriteListBegin (new Thrift.Protocol.TList (Thrift.Protocol.TType.Struct, Rewards.Count));
				foreach (MsgReward _iter269 in Rewards) {
					_iter269.Write (oprot);
				}
				oprot.WriteListEnd ();
			}
			oprot.WriteFieldEnd ();
		}
		if (Reward_elite != null && __isset.reward_elite) {
			field.Name = "reward_elite";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 4;
			oprot.WriteFieldBegin (field);
			Reward_elite.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (Lord_simple != null && __isset.lord_simple) {
			field.Name = "lord_simple";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 5;
			oprot.WriteFieldBegin (field);
			Lord_simple.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (Legion != null && __isset.legion) {
			field.Name = "legion";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 6;
			oprot.WriteFieldBegin (field);
			Legion.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (Opp_legion != null && __isset.opp_legion) {
			field.Name = "opp_legion";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 7;
			oprot.WriteFieldBegin (field);
			Opp_legion.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (__isset.hit_count) {
			field.Name = "hit_count";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin (field);
			oprot.WriteI32 (Hit_count);
			oprot.WriteFieldEnd ();
		}
		if (__isset.all_out_factor) {
			field.Name = "all_out_factor";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin (field);
			oprot.WriteI32 (All_out_factor);
			oprot.WriteFieldEnd ();
		}
		if (Type_raid_result != null && __isset.type_raid_result) {
			field.Name = "type_raid_result";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 10;
			oprot.WriteFieldBegin (field);
			oprot.WriteString (Type_raid_result);
			oprot.WriteFieldEnd ();
		}
		// Terminates the field sequence. Without it, the reading loop would run past the struct.
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();
	}

	/// <summary>
	/// Lists every field in declaration order. Lord_simple, Status_raid, Type_raid_result and
	/// Rewards go straight to Append, so nulls show nothing and the list prints as its type name.
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder ("MsgLegionRaidinfoResponse(");
		__sb.Append ("Active_elite: ");
		__sb.Append (Active_elite == null ? "<null>" : Active_elite.ToString ());
		__sb.Append (",Status_raid: ");
		__sb.Append (Status_raid);
		__sb.Append (",Rewards: ");
		__sb.Append (Rewards);
		__sb.Append (",Reward_elite: ");
		__sb.Append (Reward_elite == null ? "<null>" : Reward_elite.ToString ());
		__sb.Append (",Lord_simple: ");
		__sb.Append (Lord_simple);
		__sb.Append (",Legion: ");
		__sb.Append (Legion == null ? "<null>" : Legion.ToString ());
		__sb.Append (",Opp_legion: ");
		__sb.Append (Opp_legion == null ? "<null>" : Opp_legion.ToString ());
		__sb.Append (",Hit_count: ");
		__sb.Append (Hit_count);
		__sb.Append (",All_out_factor: ");
		__sb.Append (All_out_factor);
		__sb.Append (",Type_raid_result: ");
		__sb.Append (Type_raid_result);
		__sb.Append (")");
		return __sb.ToString ();
	}

}
