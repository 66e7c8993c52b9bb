/*
 * Holds a request with a text id and a quick flag, and converts it to and from JSON data and a
 * Thrift stream using field IDs 1 and 2. Setters and both Read methods raise the matching __isset
 * flag, Write emits only flagged fields, and reading never clears a field that the input lacks.
 */
using System;
using LitJson;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class MsgTaskTrainRequest : TBase {
    private string _task_id;
    private bool _is_quick;
    /// <summary>
    /// Flags decide what Write sends; clearing one drops that field from output while keeping its
    /// stored value.
    /// </summary>
    public Isset __isset;
	[Serializable]
	public struct Isset {
		public bool task_id;
		public bool is_quick;
	}

	public MsgTaskTrainRequest() {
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
		// use_schema selects ID-text keys ("1", "2") over field names; a null entry leaves the
		// current value and flag untouched.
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
					// A mismatched wire type is skipped rather than read, so Task_id keeps its
					// previous value and flag.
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
		TStruct struk = new TStruct("MsgTaskTrainRequest");
		oprot.WriteStructBegin(struk);
		TField field = new TField();
		// Task_id needs both its flag and a non-null value, so assigning null through the setter
		// still omits the field.
		if (Task_id != null && __isset.task_id) {
			field.Name = "task_id";
			field.Type = TType.String;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(Task_id);
			oprot.WriteFieldEnd();
		}
		// Only the flag is checked here, since a bool cannot be null; a never-assigned Is_quick is
		// not written, and a reader then keeps its default false.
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
		StringBuilder __sb = new StringBuilder("MsgTaskTrainRequest(");
		__sb.Append("Task_id: ");
		__sb.Append(Task_id);
		__sb.Append(",Is_quick: ");
		__sb.Append(Is_quick);
		__sb.Append(")");
		return __sb.ToString();
	}

}
