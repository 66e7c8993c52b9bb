/*
 * Holds a request made of a string Task_id and a boolean Is_quick, read from JSON or a Thrift
 * stream and written to a Thrift stream. __isset records which of the two were assigned.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
		[Serializable]
		public class MsgTaskDevelopRequest : TBase
		{
			private string _task_id;
			private bool _is_quick;

			[Serializable]
			public struct Isset {
				public bool task_id;
				public bool is_quick;
			}
			public Isset __isset;

			public string Task_id {
				get {
					return _task_id;
				}
				set {
					__isset.task_id = true;
					this._task_id = value;
				}
			}

			public bool Is_quick {
				get {
					return _is_quick;
				}
				set {
					__isset.is_quick = true;
					this._is_quick = value;
				}
			}


			/// <summary>
			/// Keys are "1" and "2" when use_schema is true, else the field names. A null entry
			/// leaves its field and flag untouched, and the (bool) cast depends on the entry
			/// holding a JSON boolean.
			/// </summary>
			public void Read (JsonData _v_a_l_u_e, bool use_schema)
			{
				string _task_id_val = null;
				if (use_schema) {
					_task_id_val = "1";
				} else {
					_task_id_val = "task_id";
				}
				if (_v_a_l_u_e[_task_id_val] != null) {
					__isset.task_id = true;
					_task_id = (string)_v_a_l_u_e[_task_id_val];
				}
				string _is_quick_val = null;
				if (use_schema) {
					_is_quick_val = "2";
				} else {
					_is_quick_val = "is_quick";
				}
				if (_v_a_l_u_e[_is_quick_val] != null) {
					__isset.is_quick = true;
					_is_quick = (bool)_v_a_l_u_e[_is_quick_val];
				}
			}

			/// <summary>
			/// Field 1 must arrive as String and field 2 as Bool; anything else, including an
			/// unknown ID, is skipped.
			/// </summary>
			public void Read (TProtocol iprot)
			{
				iprot.ReadStructBegin ();
				for (;;)
				{
					TField field = iprot.ReadFieldBegin ();
					if (field.Type == TType.Stop) { 
						break;
					}
					switch (field.ID)
					{
						case 1:
							if (field.Type == TType.String) {
								Task_id = iprot.ReadString ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 2:
							if (field.Type == TType.Bool) {
								Is_quick = iprot.ReadBool ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						default: 
							TProtocolUtil.Skip (iprot, field.Type);
							break;
					}
					iprot.ReadFieldEnd ();
				}
				iprot.ReadStructEnd ();
			}

			/// <summary>
			/// Task_id is written only when flagged and non-null. Is_quick is written whenever
			/// flagged, so an explicit false is sent while an unassigned one is left out entirely.
			/// </summary>
			public void Write (TProtocol oprot) {
				TStruct struc = new TStruct ("MsgTaskDevelopRequest");
				oprot.WriteStructBegin (struc);
				TField field = new TField ();
				if (Task_id != null && __isset.task_id) {
					field.Name = "task_id";
					field.Type = TType.String;
					field.ID = 1;
					oprot.WriteFieldBegin (field);
					oprot.WriteString (Task_id);
					oprot.WriteFieldEnd ();
				}
				if (__isset.is_quick) {
					field.Name = "is_quick";
					field.Type = TType.Bool;
					field.ID = 2;
					oprot.WriteFieldBegin (field);
					oprot.WriteBool (Is_quick);
					oprot.WriteFieldEnd ();
				}
				oprot.WriteFieldStop ();
				oprot.WriteStructEnd ();
			}

			/// <summary>
			/// Prints both values without checking flags, so an unset Is_quick shows as False and a
			/// null Task_id as nothing.
			/// </summary>
			public override string ToString ()
			{
				StringBuilder __sb = new StringBuilder ("MsgTaskDevelopRequest(");
				__sb.Append ("Task_id: ");
				__sb.Append (Task_id);
				__sb.Append (",Is_quick: ");
				__sb.Append (Is_quick);
				__sb.Append (")");
				return __sb.ToString ();
			}

		}
