/*
 * Converts a MsgLegionRecommendResponse between objects and two wire forms: a LitJson tree and a
 * Thrift stream. It carries a string and a list of MsgLegion, each with a setter that raises its
 * flag in __isset. Both Read overloads fill the values and flags; Write emits only fields that are
 * flagged and non-null, with the list written as a counted run of structs. Neither Read resets
 * existing values.
 */
using System;

[Serializable]
public class MsgLegionRecommendResponse : Thrift.Protocol.TBase
{
	/// <summary>
	/// Both flags start false and are raised by the setters or by the JSON Read.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool applied_legion_id;
		public bool legions;
	}

	public string Applied_legion_id {
		get { return _applied_legion_id; }
		set {
			__isset.applied_legion_id = true;
			this._applied_legion_id = value;
		}
	}

	public System.Collections.Generic.List<MsgLegion> Legions {
		get { return _legions; }
		set {
			__isset.legions = true;
			this._legions = value;
		}
	}

	private string _applied_legion_id;
	private System.Collections.Generic.List<MsgLegion> _legions;

	public Isset __isset;

	public MsgLegionRecommendResponse() {
	}

	/// <summary>
	/// Field keys are "1"/"2" with use_schema, otherwise "applied_legion_id"/"legions". The legions
	/// array becomes a new list, one MsgLegion per element in order; an empty array still raises
	/// the flag.
	/// </summary>
	public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
	{
		string sintapplied_legion_id = null;
		if (use_schema) {
			sintapplied_legion_id = "1";
		} else {
			sintapplied_legion_id = "applied_legion_id";
		}
		if (_v_a_l_u_e [sintapplied_legion_id] != null) {
			__isset.applied_legion_id = true;
			{
				_applied_legion_id = (string)_v_a_l_u_e [sintapplied_legion_id];
			}
		}
		string sintlegions = null;
		if (use_schema) {
			sintlegions = "2";
		} else {
			sintlegions = "legions";
		}
		if (_v_a_l_u_e [sintlegions] != null) {
			__isset.legions = true;
			{
				_legions = new System.Collections.Generic.List<MsgLegion> ();
				LitJson.JsonData _list270 = _v_a_l_u_e [sintlegions];
				for (int _i271 = 0; _i271 < _list270.Count; ++_i271) {
					MsgLegion _elem272;
					_elem272 = new MsgLegion ();
					_elem272.Read (_list270 [_i271], use_schema);
					_legions.Add (_elem272);
				}
			}
		}
	}

	/// <summary>
	/// Reads until Stop. ID 1 must be a string and ID 2 a list; any other type or ID is skipped.
	/// Stored values go through the setters, which raise the flags.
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
				if (field.Type == Thrift.Protocol.TType.String) {
					this.Applied_legion_id = iprot.ReadString ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 2:
				if (field.Type == Thrift.Protocol.TType.List) {
					{
						this.Legions = new System.Collections.Generic.List<MsgLegion> ();
						// Uses the element count from the list header, then ReadListEnd closes the
						// list before the field ends.
						Thrift.Protocol.TList _list273 = iprot.ReadListBegin ();
						for (int _i274 = 0; _i274 < _list273.Count; ++_i274) {
							MsgLegion _elem275;
							_elem275 = new MsgLegion ();
							_elem275 = new MsgLegion ();
							_elem275.Read (iprot);
							this.Legions.Add (_elem275);
						}
						iprot.ReadListEnd ();
					}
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
	/// Writes ID 1, then the list at ID 2, which is headed by its element type and Legions.Count,
	/// and ends with the Stop marker the reader waits for.
	/// </summary>
	public void Write (Thrift.Protocol.TProtocol oprot) {
		Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct ("MsgLegionRecommendResponse");
		oprot.WriteStructBegin (struc);
		Thrift.Protocol.TField field = new Thrift.Protocol.TField ();
		if (Applied_legion_id != null && __isset.applied_legion_id) {
			field.Name = "applied_legion_id";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin (field);
			oprot.WriteString (Applied_legion_id);
			oprot.WriteFieldEnd ();
		}
		if (Legions != null && __isset.legions) {
			field.Name = "legions";
			field.Type = Thrift.Protocol.TType.List;
			field.ID = 2;
			oprot.WriteFieldBegin (field);
			{
				oprot.WriteListBegin (new Thrift.Protocol.TList (Thrift.Protocol.TType.Struct, Legions.Count));
				foreach (MsgLegion _iter276 in Legions) {
					_iter276.Write (oprot);
				}
				oprot.WriteListEnd ();
			}
			oprot.WriteFieldEnd ();
		}
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();
	}

	/// <summary>
	/// Both values go straight to Append: a null adds nothing, and the list shows its type name,
	/// not its elements.
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder ("MsgLegionRecommendResponse(");
		__sb.Append ("Applied_legion_id: ");
		__sb.Append (Applied_legion_id);
		__sb.Append (",Legions: ");
		__sb.Append (Legions);
		__sb.Append (")");
		return __sb.ToString ();
	}

}
