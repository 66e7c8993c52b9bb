/*
 * Holds a request made of a text id and a quick flag, and moves it between the object, JSON data
 * and a Thrift protocol stream. Each property setter raises the matching flag in __isset, and
 * Write emits only flagged fields, so a value is sent only once it has been assigned. Both Read
 * methods only add or overwrite fields and never clear ones already held.
 */
using System;
using LitJson;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgTaskSearchRequest : TBase {
    private string _task_id;
    private bool _is_quick;
    /// <summary>
    /// Presence flags that Write consults; they are public, so a caller can clear one to drop a
    /// field from output while its value stays in place.
    /// </summary>
    public Isset __isset;
	[Serializable]
	public struct Isset {
		public bool task_id;
		public bool is_quick;
	}

	public MsgTaskSearchRequest() {
	}
	public string Task_id
	{
		get
		{
			return _task_id;
		}
		set
		{
			__isset.task_id = true;
			this._task_id = value;
		}
	}
	public bool Is_quick
	{
		get
		{
			return _is_quick;
		}
		set
		{
			__isset.is_quick = true;
			this._is_quick = value;
		}
	}
	public void Read (JsonData _v_a_l_u_e, bool use_schema)
	{
		string _k_e_y = null;
		// With use_schema the JSON keys are the field IDs as text ("1", "2") rather than the field
		// names; a key whose value is null leaves the field and its flag as they were.
		if(use_schema)
			_k_e_y = "1";
		else
			_k_e_y = "task_id";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.task_id = true;
			this._task_id = (string)_v_a_l_u_e[_k_e_y];
		}
		if(use_schema)
			_k_e_y = "2";
		else
			_k_e_y = "is_quick";
		if (_v_a_l_u_e [_k_e_y] != null ) {
			__isset.is_quick = true;
			this._is_quick = (bool)_v_a_l_u_e[_k_e_y];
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
					// A field whose wire type differs from the expected one is skipped, so its
					// flag and value stay unchanged.
					if (field.Type == TType.String) {
						Task_id = iprot.ReadString();
					} else { 
						TProtocolUtil.Skip(iprot, field.Type);
					}
					break;
				case 2:
					if (field.Type == TType.Bool) {
						Is_quick = iprot.ReadBool();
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
		TStruct struk = new TStruct("MsgTaskSearchRequest");
		oprot.WriteStructBegin(struk);
		TField field = new TField();
		if (Task_id != null && __isset.task_id) {
			field.Name = "task_id";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Task_id);
			oprot.WriteFieldEnd();
		}
		// A bool has no null state, so only the flag decides; an Is_quick that was never assigned
		// is left out rather than written as false.
		if (__isset.is_quick) {
			field.Name = "is_quick";
			field.Type = TType.Bool;
			field.ID = 2;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(Is_quick);
			oprot.WriteFieldEnd();
		}
		oprot.WriteFieldStop();
		oprot.WriteStructEnd();
	}

	public override string ToString() {
		StringBuilder __sb = new StringBuilder("MsgTaskSearchRequest(");
		__sb.Append("Task_id: ");
		__sb.Append(Task_id);
		__sb.Append(",Is_quick: ");
		__sb.Append(Is_quick);
		__sb.Append(")");
		return __sb.ToString();
	}

}
