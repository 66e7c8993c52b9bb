/*
 * Converts a MsgLegionRaidResponse between objects and two wire forms: a LitJson tree and a Thrift
 * protocol stream. Each of the six fields has a property whose setter raises the matching flag in
 * __isset. Both Read overloads fill fields and flags from input, and Write emits only flagged
 * fields (reference fields must also be non-null), so the flags carry "present" through reading,
 * editing and writing. Nested messages and list elements are passed to their own Read or Write,
 * using the same protocol or the same use_schema choice. Neither Read clears earlier state, so a
 * field absent from the input keeps whatever the object already held.
 */
using System;

[Serializable]
public class MsgLegionRaidResponse : Thrift.Protocol.TBase
{
	/// <summary>
	/// Holds one presence flag per field, all false on a new object. Setters and the JSON Read
	/// raise them, and Write checks them before emitting anything.
	/// </summary>
	[Serializable]
	public struct Isset {
		public bool lord_simple;
		public bool report_id;
		public bool report;
		public bool gained_medal;
		public bool heroes;
		public bool scene;
	}

	/// <summary>
	/// Assigning null still raises the flag, but Write also checks for null, so a null reference is
	/// left out of the output.
	/// </summary>
	public MsgLord Lord_simple {
		get { return _lord_simple; }
		set {
			__isset.lord_simple = true;
			this._lord_simple = value;
		}
	}

	public string Report_id {
		get { return _report_id; }
		set {
			__isset.report_id = true;
			this._report_id = value;
		}
	}

	public MsgBattleReport Report {
		get { return _report; }
		set {
			__isset.report = true;
			this._report = value;
		}
	}

	/// <summary>
	/// An int cannot be null, so the flag alone decides whether it is written. Assigning 0 sends 0,
	/// while a value that was never assigned is omitted.
	/// </summary>
	public int Gained_medal {
		get { return _gained_medal; }
		set {
			__isset.gained_medal = true;
			this._gained_medal = value;
		}
	}

	public System.Collections.Generic.List<MsgHero> Heroes {
		get { return _heroes; }
		set {
			__isset.heroes = true;
			this._heroes = value;
		}
	}

	public MsgScene Scene {
		get { return _scene; }
		set {
			__isset.scene = true;
			this._scene = value;
		}
	}

	private MsgLord _lord_simple;
	private string _report_id;
	private MsgBattleReport _report;
	private int _gained_medal;
	private System.Collections.Generic.List<MsgHero> _heroes;
	private MsgScene _scene;

	/// <summary>
	/// Public and mutable, so a caller can lower a flag to drop a field from Write without touching
	/// the stored value.
	/// </summary>
	public Isset __isset;

	public MsgLegionRaidResponse() {
	}

	/// <summary>
	/// With use_schema true, each field is looked up by its field number as a string, otherwise by
	/// its name. For example, report_id is read from key "2" in the first case and from "report_id"
	/// in the second. Flags are set directly here, not through the setters.
	/// </summary>
	public void Read (LitJson.JsonData _v_a_l_u_e, bool use_schema)
	{
		string sintlord_simple = null;
		if (use_schema) {
			sintlord_simple = "1";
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
		string sintreport_id = null;
		if (use_schema) {
			sintreport_id = "2";
		} else {
			sintreport_id = "report_id";
		}
		if (_v_a_l_u_e [sintreport_id] != null) {
			__isset.report_id = true;
			{
				_report_id = (string)_v_a_l_u_e [sintreport_id];
			}
		}
		string sintreport = null;
		if (use_schema) {
			sintreport = "3";
		} else {
			sintreport = "report";
		}
		if (_v_a_l_u_e [sintreport] != null) {
			__isset.report = true;
			{
				_report = new MsgBattleReport ();
				_report.Read (_v_a_l_u_e [sintreport], use_schema);
			}
		}
		string sintgained_medal = null;
		if (use_schema) {
			sintgained_medal = "4";
		} else {
			sintgained_medal = "gained_medal";
		}
		if (_v_a_l_u_e [sintgained_medal] != null) {
			__isset.gained_medal = true;
			{
				_gained_medal = (int)_v_a_l_u_e [sintgained_medal];
			}
		}
		string sintheroes = null;
		if (use_schema) {
			sintheroes = "5";
		} else {
			sintheroes = "heroes";
		}
		// A new list replaces any earlier one, and each array element is read into a fresh
		// MsgHero. An empty array leaves an empty list with the flag raised.
		if (_v_a_l_u_e [sintheroes] != null) {
			__isset.heroes = true;
			{
				_heroes = new System.Collections.Generic.List<MsgHero> ();
				LitJson.JsonData _list256 = _v_a_l_u_e [sintheroes];
				for (int _i257 = 0; _i257 < _list256.Count; ++_i257) {
					MsgHero _elem258;
					_elem258 = new MsgHero ();
					_elem258.Read (_list256 [_i257], use_schema);
					_heroes.Add (_elem258);
				}
			}
		}
		string sintscene = null;
		if (use_schema) {
			sintscene = "6";
		} else {
			sintscene = "scene";
		}
		if (_v_a_l_u_e [sintscene] != null) {
			__isset.scene = true;
			{
				_scene = new MsgScene ();
				_scene.Read (_v_a_l_u_e [sintscene], use_schema);
			}
		}
	}

	/// <summary>
	/// Reads fields until the Stop marker and dispatches on field ID. A known ID with an unexpected
	/// wire type is skipped, so for example a field 4 sent as a string leaves Gained_medal and its
	/// flag unchanged. Values are stored through the setters, which raise the flags.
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
					this.Lord_simple = new MsgLord ();
					this.Lord_simple.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 2:
				if (field.Type == Thrift.Protocol.TType.String) {
					this.Report_id = iprot.ReadString ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 3:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Report = new MsgBattleReport ();
					this.Report.Read (iprot);
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 4:
				if (field.Type == Thrift.Protocol.TType.I32) {
					this.Gained_medal = iprot.ReadI32 ();
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 5:
				if (field.Type == Thrift.Protocol.TType.List) {
					{
						this.Heroes = new System.Collections.Generic.List<MsgHero> ();
						// The list header supplies the element count. ReadListEnd must follow the
						// last element so that the stream stays aligned for the next field.
						Thrift.Protocol.TList _list259 = iprot.ReadListBegin ();
						for (int _i260 = 0; _i260 < _list259.Count; ++_i260) {
							MsgHero _elem261;
							_elem261 = new MsgHero ();
							_elem261 = new MsgHero ();
							_elem261.Read (iprot);
							this.Heroes.Add (_elem261);
						}
						iprot.ReadListEnd ();
					}
				} else {
					Thrift.Protocol.TProtocolUtil.Skip (iprot, field.Type);
				}
				break;
			case 6:
				if (field.Type == Thrift.Protocol.TType.Struct) {
					this.Scene = new MsgScene ();
					this.Scene.Read (iprot);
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
	/// Emits the fields in ID order. One TField instance is reused, with its name, type and ID
	/// overwritten before each WriteFieldBegin.
	/// </summary>
	public void Write (Thrift.Protocol.TProtocol oprot) {
		Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct ("MsgLegionRaidResponse");
		oprot.WriteStructBegin (struc);
		Thrift.Protocol.TField field = new Thrift.Protocol.TField ();
		if (Lord_simple != null && __isset.lord_simple) {
			field.Name = "lord_simple";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin (field);
			Lord_simple.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (Report_id != null && __isset.report_id) {
			field.Name = "report_id";
			field.Type = Thrift.Protocol.TType.String;
			field.ID = 2;
			oprot.WriteFieldBegin (field);
			oprot.WriteString (Report_id);
			oprot.WriteFieldEnd ();
		}
		if (Report != null && __isset.report) {
			field.Name = "report";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 3;
			oprot.WriteFieldBegin (field);
			Report.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		if (__isset.gained_medal) {
			field.Name = "gained_medal";
			field.Type = Thrift.Protocol.TType.I32;
			field.ID = 4;
			oprot.WriteFieldBegin (field);
			oprot.WriteI32 (Gained_medal);
			oprot.WriteFieldEnd ();
		}
		if (Heroes != null && __isset.heroes) {
			field.Name = "heroes";
			field.Type = Thrift.Protocol.TType.List;
			field.ID = 5;
			oprot.WriteFieldBegin (field);
			{
				// The list header declares the element type and Heroes.Count before the elements
				// are written, so the list must not change while they are being written.
				oprot.WriteListBegin (new Thrift.Protocol.TList (Thrift.Protocol.TType.Struct, Heroes.Count));
				foreach (MsgHero _iter262 in Heroes) {
					_iter262.Write (oprot);
				}
				oprot.WriteListEnd ();
			}
			oprot.WriteFieldEnd ();
		}
		if (Scene != null && __isset.scene) {
			field.Name = "scene";
			field.Type = Thrift.Protocol.TType.Struct;
			field.ID = 6;
			oprot.WriteFieldBegin (field);
			Scene.Write (oprot);
			oprot.WriteFieldEnd ();
		}
		// The reader's loop ends only at this Stop marker.
		oprot.WriteFieldStop ();
		oprot.WriteStructEnd ();
	}

	/// <summary>
	/// Lord_simple and Heroes are appended as plain objects, so a null one adds nothing, and the
	/// list shows its type name rather than its elements.
	/// </summary>
	public override string ToString() {
		System.Text.StringBuilder __sb = new System.Text.StringBuilder ("MsgLegionRaidResponse(");
		__sb.Append ("Lord_simple: ");
		__sb.Append (Lord_simple);
		__sb.Append (",Report_id: ");
		__sb.Append (Report_id);
		__sb.Append (",Report: ");
		__sb.Append (Report == null ? "<null>" : Report.ToString ());
		__sb.Append (",Gained_medal: ");
		__sb.Append (Gained_medal);
		__sb.Append (",Heroes: ");
		__sb.Append (Heroes);
		__sb.Append (",Scene: ");
		__sb.Append (Scene == null ? "<null>" : Scene.ToString ());
		__sb.Append (")");
		return __sb.ToString ();
	}

}
