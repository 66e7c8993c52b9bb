/*
 * Converts a MsgLegionRaidrewardResponse between objects and two wire forms: a LitJson tree and a
 * Thrift stream. Each of its three fields, a MsgDevanElite, a string and a MsgLord, has a setter
 * that raises a flag in __isset. Both Read overloads store values and set flags, and Write emits
 * only fields that are flagged and non-null. Earlier values survive any Read that does not mention
 * them.
 */
using System;

[Serializable]
public class MsgLegionRaidrewardResponse : Thrift.Protocol.TBase
{
	/// <summary>
	/// One flag per field, all false on construction and raised by the setters or the JSON Read.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool active_elite;
		public bool status_raid;
		public bool lord;
	}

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

	public MsgLord Lord {
		get { return _lord; }
		set {
			__isset.lord = true;
			this._lord = value;
		}
	}

	/// <summary>
	/// Backing values for the three properties; they are also written directly by the JSON Read.
	/// </summary>
	private MsgDevanElite _active_elite;
	private string _status_raid;
	private MsgLord _lord;

	public Isset __isset;

	public MsgLegionRaidrewardResponse() {
	}

	/// <summary>
	/// Keys are "1", "2" and "3" when use_schema is true, otherwise the field names. A lord entry,
	/// for example, is read from "3" or from "lord". A missing or null entry leaves that field and
	/// its flag as they were.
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
		string sintlord = null;
		if (use_schema) {
			sintlord = "3";
		} else {
			sintlord = "lord";
		}
		if (_v_a_l_u_e [sintlord] != null) {
			__isset.lord = true;
			{
				_lord = new MsgLord ();
				_lord.Read (_v_a_l_u_e [sintlord], use_schema);
			}
		}
	}

	/// <summary>
	/// Reads until Stop, storing IDs 1 to 3 only when their wire type matches. Anything else is
	/// skipped, so the stream stays aligned.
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
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Lord = new MsgLord ();
					this.Lord.Read (iprot);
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
	/// Emits flagged, non-null fields in ID order and then the Stop marker that ends the reader's
	/// loop.
	/// </summary>
	public void Write (Thrift.Protocol.TProtocol oprot) {
		Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct ("MsgLegionRaidrewardResponse");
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
		if (Lord != null && __isset.lord) {
			field.Name = "lord";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 3;
			oprot.WriteFieldBegin (field);
			Lord.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();
	}

	/// <summary>
	/// Status_raid is appended directly, so null prints as nothing, while the two nested messages
	/// print "&lt;null&gt;".
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder ("MsgLegionRaidrewardResponse(");
		__sb.Append ("Active_elite: ");
		__sb.Append (Active_elite == null ? "<null>" : Active_elite.ToString ());
		__sb.Append (",Status_raid: ");
		__sb.Append (Status_raid);
		__sb.Append (",Lord: ");
		__sb.Append (Lord == null ? "<null>" : Lord.ToString ());
		__sb.Append (")");
		return __sb.ToString ();
	}

}
