/*
 * Wraps a list of MsgTask records and moves it between JSON, a Thrift list-of-structs field and
 * memory. Each element is delegated to MsgTask's own Read or Write.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
		[Serializable]
		public class MsgTaskIndexResponse : TBase
		{
			private List<MsgTask> _tasks;

			[Serializable]
			public struct Isset {
				public bool tasks;
			}
			public Isset __isset;

			public List<MsgTask> Tasks {
				get {
					return _tasks;
				}
				set {
					__isset.tasks = true;
					this._tasks = value;
				}
			}


			/// <summary>
			/// With use_schema the key is "1", else "tasks". A non-null entry replaces Tasks with a
			/// new list filled in JSON array order, each element read with the same use_schema
			/// flag; for example, an array of two objects yields Count 2.
			/// </summary>
			public void Read (JsonData _v_a_l_u_e, bool use_schema)
			{
				string _tasks_val = null;
				if (use_schema) {
					_tasks_val = "1";
				} else {
					_tasks_val = "tasks";
				}
				if (_v_a_l_u_e[_tasks_val] != null) {
					__isset.tasks = true;
					_tasks = new List<MsgTask>();
					JsonData _tasks_item_list_a = _v_a_l_u_e[_tasks_val];
					for (int _i=0; _i<_tasks_item_list_a.Count; ++_i) {
						MsgTask _tasks_item_list_element = new MsgTask();
						_tasks_item_list_element.Read (_tasks_item_list_a[_i], use_schema);
						_tasks.Add (_tasks_item_list_element);
					}
				}
			}

			/// <summary>
			/// Field 1 of type List is read by taking the element count from the list header and
			/// reading that many MsgTask structs. The list is rebuilt from scratch on every read,
			/// and any other type or ID is skipped.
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
							if (field.Type == TType.List) {
								{
									Tasks = new List<MsgTask>();
									TList _list22 = iprot.ReadListBegin();
									for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
									{
										MsgTask _elem24 = new MsgTask();
										_elem24 = new MsgTask();
										_elem24.Read (iprot);
										Tasks.Add(_elem24);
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
					iprot.ReadFieldEnd ();
				}
				iprot.ReadStructEnd ();
			}

			public void Write (TProtocol oprot) {
				TStruct struc = new TStruct ("MsgTaskIndexResponse");
				oprot.WriteStructBegin (struc);
				TField field = new TField ();
				// The list is written only when flagged and non-null; an empty list still produces
				// the field with a zero-length header.
				if (Tasks != null && __isset.tasks) {
					field.Name = "tasks";
					field.Type = TType.List;
					field.ID = 1;
					oprot.WriteFieldBegin (field);
					{
						// The header declares Struct elements and the current Count, and the
						// reader relies on that count to know how many structs follow.
						oprot.WriteListBegin(new TList(TType.Struct, Tasks.Count));
						foreach (MsgTask _iter25 in Tasks)
						{
							_iter25.Write(oprot);
						}
						oprot.WriteListEnd();
					}
					oprot.WriteFieldEnd ();
				}
				oprot.WriteFieldStop ();
				oprot.WriteStructEnd ();
			}

			public override string ToString ()
			{
				StringBuilder __sb = new StringBuilder ("MsgTaskIndexResponse(");
				__sb.Append ("Tasks: ");
				__sb.Append (Tasks);
				__sb.Append (")");
				return __sb.ToString ();
			}

		}
