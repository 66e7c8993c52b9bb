/*
 * Holds a response of five nested structs and one list of them, and converts it from JSON data,
 * from a Thrift stream, and back to a Thrift stream. Each nested object is created fresh and fills
 * itself through its own Read, or emits itself through its own Write, so this class only frames
 * fields 1 to 6 and their keys. Property setters and both Read methods raise the matching __isset
 * flag, and Write emits a field only when that flag is set and the value is non-null. Neither Read
 * clears fields missing from the input, so a reused instance keeps its earlier values.
 */
using System;
using System.Collections.Generic;
using LitJson;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgTaskSearchResponse : TBase {
    private MsgPickResult _pick_result;
    private MsgHero _task_hero;
    private MsgLord _lord_simple;
    private MsgScene _scene;
    private MsgSearch _tavern_info;
    private List<MsgPickResult> _pick_results;
    /// <summary>
    /// A flag is raised even when a setter is given null; Write still skips that field because of
    /// its null check.
    /// </summary>
    public Isset __isset;
	[Serializable]
	public struct Isset {
		public bool pick_result;
		public bool task_hero;
		public bool lord_simple;
		public bool scene;
		public bool tavern_info;
		public bool pick_results;
	}

	public MsgTaskSearchResponse() {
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
	public MsgHero Task_hero
	{
		get
		{
			return _task_hero;
		}
		set
		{
			__isset.task_hero = true;
			this._task_hero = value;
		}
	}
	public MsgLord Lord_simple
	{
		get
		{
			return _lord_simple;
		}
		set
		{
			__isset.lord_simple = true;
			this._lord_simple = value;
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
	public MsgSearch Tavern_info
	{
		get
		{
			return _tavern_info;
		}
		set
		{
			__isset.tavern_info = true;
			this._tavern_info = value;
		}
	}
	public List<MsgPickResult> Pick_results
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
	public void Read (JsonData _v_a_l_u_e, bool use_schema)
	{
		string _k_e_y = null;
		if(use_schema)
			_k_e_y = "1";
		else
			_k_e_y = "pick_result";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.pick_result = true;
			this._pick_result = new MsgPickResult ();
			// use_schema is passed down so nested structs look up their keys in the same style,
			// either ID text or field name.
			this._pick_result.Read(_v_a_l_u_e[_k_e_y], use_schema);
		}
		if(use_schema)
			_k_e_y = "2";
		else
			_k_e_y = "task_hero";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.task_hero = true;
			this._task_hero = new MsgHero ();
			this._task_hero.Read(_v_a_l_u_e[_k_e_y], use_schema);
		}
		if(use_schema)
			_k_e_y = "3";
		else
			_k_e_y = "lord_simple";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.lord_simple = true;
			this._lord_simple = new MsgLord ();
			this._lord_simple.Read(_v_a_l_u_e[_k_e_y], use_schema);
		}
		if(use_schema)
			_k_e_y = "4";
		else
			_k_e_y = "scene";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.scene = true;
			this._scene = new MsgScene ();
			this._scene.Read(_v_a_l_u_e[_k_e_y], use_schema);
		}
		if(use_schema)
			_k_e_y = "5";
		else
			_k_e_y = "tavern_info";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.tavern_info = true;
			this._tavern_info = new MsgSearch ();
			this._tavern_info.Read(_v_a_l_u_e[_k_e_y], use_schema);
		}
		if(use_schema)
			_k_e_y = "6";
		else
			_k_e_y = "pick_results";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.pick_results = true;
			// A fresh list replaces any earlier one rather than being appended to. Elements are
			// taken by position from 0 to Count-1, so the value is treated as a JSON array; with
			// three entries, indexes 0, 1 and 2 each become a new MsgPickResult.
			this._pick_results = new List<MsgPickResult>();
			JsonData _e_l_e_m_s_2 = _v_a_l_u_e [_k_e_y];
			{
				for (int i = 0; i < _e_l_e_m_s_2.Count; i++) {
					MsgPickResult _e_l_e_m__2;
					_e_l_e_m__2 = new MsgPickResult ();
					_e_l_e_m__2.Read (_e_l_e_m_s_2[i], use_schema);
					this._pick_results.Add(_e_l_e_m__2);
				}
			}
		}

	}

	public void Read (TProtocol iprot)
	{
				TField field;
		iprot.ReadStructBegin();
		while (true)
		{
			// The loop runs until the Stop marker, and unknown field IDs fall to the default case
			// and are skipped, so a stream with extra fields still parses.
			field = iprot.ReadFieldBegin();
			if (field.Type == TType.Stop) { 
				break;
			}
			switch (field.ID)
			{
				case 1:
					// The nested object is assigned through the property first, which raises its
					// flag, and then reads itself from the current stream position.
					if (field.Type == TType.Struct) {
						Pick_result = new MsgPickResult();
						Pick_result.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.Struct) {
						Task_hero = new MsgHero();
						Task_hero.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 3:
					if (field.Type == TType.Struct) {
						Lord_simple = new MsgLord();
						Lord_simple.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 4:
					if (field.Type == TType.Struct) {
						Scene = new MsgScene();
						Scene.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 5:
					if (field.Type == TType.Struct) {
						Tavern_info = new MsgSearch();
						Tavern_info.Read(iprot);
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 6:
					if (field.Type == TType.List) {
						{
							Pick_results = new List<MsgPickResult>();
							// The list header gives the element count, and exactly that many
							// MsgPickResult structs are read before ReadListEnd.
							TList _list0 = iprot.ReadListBegin();
							for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
							{
								MsgPickResult _elem2 = new MsgPickResult();
								_elem2 = new MsgPickResult();
								_elem2.Read(iprot);
								Pick_results.Add(_elem2);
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

	public void Write (TProtocol oprot) {
		TStruct struk = new TStruct("MsgTaskSearchResponse");
		oprot.WriteStructBegin(struk);
		TField field = new TField();
		if (Pick_result != null && __isset.pick_result) {
			field.Name = "pick_result";
			field.Type = TType.Struct;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			Pick_result.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Task_hero != null && __isset.task_hero) {
			field.Name = "task_hero";
			field.Type = TType.Struct;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			Task_hero.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Lord_simple != null && __isset.lord_simple) {
			field.Name = "lord_simple";
			field.Type = TType.Struct;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			Lord_simple.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Scene != null && __isset.scene) {
			field.Name = "scene";
			field.Type = TType.Struct;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			Scene.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Tavern_info != null && __isset.tavern_info) {
			field.Name = "tavern_info";
			field.Type = TType.Struct;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			Tavern_info.Write(oprot);
			oprot.WriteFieldEnd();
		}
		if (Pick_results != null && __isset.pick_results) {
			field.Name = "pick_results";
			field.Type = TType.List;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			{
				// The header records the element type as Struct together with the current count,
				// so a reader knows how many nested structs follow; an empty list still writes a
				// header with count 0.
				oprot.WriteListBegin(new TList(TType.Struct, Pick_results.Count));
				foreach (MsgPickResult _iter3 in Pick_results)
				{
					_iter3.Write(oprot);
				}
				oprot.WriteListEnd();
			}
			oprot.WriteFieldEnd();
		}
		// The Stop marker ends the struct for a reader whose loop breaks on TType.Stop.
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgTaskSearchResponse(");
		__sb.Append("Pick_result: ");
		// Null nested values print as <null>; Lord_simple and Pick_results go through
		// StringBuilder.Append(object), which appends nothing for null and the object's own
		// ToString otherwise.
		__sb.Append(Pick_result== null ? "<null>" : Pick_result.ToString());
		__sb.Append(",Task_hero: ");
		__sb.Append(Task_hero== null ? "<null>" : Task_hero.ToString());
		__sb.Append(",Lord_simple: ");
		__sb.Append(Lord_simple);
		__sb.Append(",Scene: ");
		__sb.Append(Scene== null ? "<null>" : Scene.ToString());
		__sb.Append(",Tavern_info: ");
		__sb.Append(Tavern_info== null ? "<null>" : Tavern_info.ToString());
		__sb.Append(",Pick_results: ");
		__sb.Append(Pick_results);
		__sb.Append(")");
		return __sb.ToString();
	}

}
