/*
 * Holds one record of seven fields (strings Id, Target_id, Hero_id and Type_task, 32-bit Due_to
 * and Time_total, 64-bit Timer) and moves it between JSON, a Thrift protocol stream and memory.
 * Every property setter and the JSON reader raise a matching flag in __isset. Write consults those
 * flags, so only assigned fields reach the wire. The two Read overloads fill the same fields: one
 * uses JSON names or numeric keys, the other Thrift field IDs 1 to 7.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
		[Serializable]
		public class MsgTask : TBase, System.ICloneable
		{
			/// <summary>
			/// Backing fields start at null or zero, and only the matching __isset flag tells
			/// whether a value was assigned. A Due_to explicitly set to 0 and one never touched
			/// therefore differ only in that flag.
			/// </summary>
			private string _id;
			private string _target_id;
			private string _hero_id;
			private int _due_to;
			private int _time_total;
			private long _timer;
			private string _type_task;

			/// <summary>
			/// One flag per field, raised by the setters and by the JSON reader. Nothing in this
			/// type lowers a flag, so once raised it stays raised until the whole struct is
			/// replaced.
			/// </summary>
			[Serializable]
			public struct Isset {
				public bool id;
				public bool target_id;
				public bool hero_id;
				public bool due_to;
				public bool time_total;
				public bool timer;
				public bool type_task;
			}
			public Isset __isset;

			public string Id {
				get {
					return _id;
				}
				set {
					__isset.id = true;
					this._id = value;
				}
			}

			public string Target_id {
				get {
					return _target_id;
				}
				set {
					__isset.target_id = true;
					this._target_id = value;
				}
			}

			public string Hero_id {
				get {
					return _hero_id;
				}
				set {
					__isset.hero_id = true;
					this._hero_id = value;
				}
			}

			public int Due_to {
				get {
					return _due_to;
				}
				set {
					__isset.due_to = true;
					this._due_to = value;
				}
			}

			public int Time_total {
				get {
					return _time_total;
				}
				set {
					__isset.time_total = true;
					this._time_total = value;
				}
			}

			public long Timer {
				get {
					return _timer;
				}
				set {
					__isset.timer = true;
					this._timer = value;
				}
			}

			public string Type_task {
				get {
					return _type_task;
				}
				set {
					__isset.type_task = true;
					this._type_task = value;
				}
			}


			/// <summary>
			/// With use_schema the keys are the field IDs as strings, "1" to "7", the same numbers
			/// the binary reader switches on; otherwise the keys are the field names. Only a
			/// non-null entry assigns its backing field and raises the flag. Any other field keeps
			/// whatever it held before, so reading into a used instance merges rather than resets.
			/// The explicit casts depend on each entry holding the matching JSON type.
			/// </summary>
			public void Read (JsonData _v_a_l_u_e, bool use_schema)
			{
				string _id_val = null;
				if (use_schema) {
					_id_val = "1";
				} else {
					_id_val = "id";
				}
				if (_v_a_l_u_e[_id_val] != null) {
					__isset.id = true;
					_id = (string)_v_a_l_u_e[_id_val];
				}
				string _target_id_val = null;
				if (use_schema) {
					_target_id_val = "2";
				} else {
					_target_id_val = "target_id";
				}
				if (_v_a_l_u_e[_target_id_val] != null) {
					__isset.target_id = true;
					_target_id = (string)_v_a_l_u_e[_target_id_val];
				}
				string _hero_id_val = null;
				if (use_schema) {
					_hero_id_val = "3";
				} else {
					_hero_id_val = "hero_id";
				}
				if (_v_a_l_u_e[_hero_id_val] != null) {
					__isset.hero_id = true;
					_hero_id = (string)_v_a_l_u_e[_hero_id_val];
				}
				string _due_to_val = null;
				if (use_schema) {
					_due_to_val = "4";
				} else {
					_due_to_val = "due_to";
				}
				if (_v_a_l_u_e[_due_to_val] != null) {
					__isset.due_to = true;
					_due_to = (int)_v_a_l_u_e[_due_to_val];
				}
				string _time_total_val = null;
				if (use_schema) {
					_time_total_val = "5";
				} else {
					_time_total_val = "time_total";
				}
				if (_v_a_l_u_e[_time_total_val] != null) {
					__isset.time_total = true;
					_time_total = (int)_v_a_l_u_e[_time_total_val];
				}
				string _timer_val = null;
				if (use_schema) {
					_timer_val = "6";
				} else {
					_timer_val = "timer";
				}
				if (_v_a_l_u_e[_timer_val] != null) {
					__isset.timer = true;
					_timer = (long)_v_a_l_u_e[_timer_val];
				}
				string _type_task_val = null;
				if (use_schema) {
					_type_task_val = "7";
				} else {
					_type_task_val = "type_task";
				}
				if (_v_a_l_u_e[_type_task_val] != null) {
					__isset.type_task = true;
					_type_task = (string)_v_a_l_u_e[_type_task_val];
				}
			}

			/// <summary>
			/// Reads field headers until the Stop marker and dispatches on field ID. A known ID
			/// whose wire type is not the expected one, and any unknown ID, is passed to
			/// TProtocolUtil.Skip so the stream stays aligned. Assignments go through the
			/// properties, which raise the __isset flags.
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
								Id = iprot.ReadString ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 2:
							if (field.Type == TType.String) {
								Target_id = iprot.ReadString ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 3:
							if (field.Type == TType.String) {
								Hero_id = iprot.ReadString ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 4:
							if (field.Type == TType.I32) {
								Due_to = iprot.ReadI32 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 5:
							if (field.Type == TType.I32) {
								Time_total = iprot.ReadI32 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 6:
							if (field.Type == TType.I64) {
								Timer = iprot.ReadI64 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 7:
							if (field.Type == TType.String) {
								Type_task = iprot.ReadString ();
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
			/// Emits only fields whose flag is set, and the string fields also need a non-null
			/// value, so assigning Id = null raises its flag but writes nothing. Numeric fields go
			/// out whenever flagged, even at zero; for example, Due_to = 0 set through the property
			/// is written as I32 value 0 with ID 4. One TField is reused, and each block overwrites
			/// Name, Type and ID before WriteFieldBegin.
			/// </summary>
			public void Write (TProtocol oprot) {
				TStruct struc = new TStruct ("MsgTask");
				oprot.WriteStructBegin (struc);
				TField field = new TField ();
				if (Id != null && __isset.id) {
					field.Name = "id";
					field.Type = TType.String;
					field.ID = 1;
					oprot.WriteFieldBegin (field);
					oprot.WriteString (Id);
					oprot.WriteFieldEnd ();
				}
				if (Target_id != null && __isset.target_id) {
					field.Name = "target_id";
					field.Type = TType.String;
					field.ID = 2;
					oprot.WriteFieldBegin (field);
					oprot.WriteString (Target_id);
					oprot.WriteFieldEnd ();
				}
				if (Hero_id != null && __isset.hero_id) {
					field.Name = "hero_id";
					field.Type = TType.String;
					field.ID = 3;
					oprot.WriteFieldBegin (field);
					oprot.WriteString (Hero_id);
					oprot.WriteFieldEnd ();
				}
				if (__isset.due_to) {
					field.Name = "due_to";
					field.Type = TType.I32;
					field.ID = 4;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Due_to);
					oprot.WriteFieldEnd ();
				}
				if (__isset.time_total) {
					field.Name = "time_total";
					field.Type = TType.I32;
					field.ID = 5;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Time_total);
					oprot.WriteFieldEnd ();
				}
				if (__isset.timer) {
					field.Name = "timer";
					field.Type = TType.I64;
					field.ID = 6;
					oprot.WriteFieldBegin (field);
					oprot.WriteI64 (Timer);
					oprot.WriteFieldEnd ();
				}
				if (Type_task != null && __isset.type_task) {
					field.Name = "type_task";
					field.Type = TType.String;
					field.ID = 7;
					oprot.WriteFieldBegin (field);
					oprot.WriteString (Type_task);
					oprot.WriteFieldEnd ();
				}
				// The Stop marker ends the field list; the reader's loop only terminates when it
				// sees it.
				oprot.WriteFieldStop ();
				oprot.WriteStructEnd ();
			}

			/// <summary>
			/// Prints every field regardless of its flag. Unset numbers show as 0, and a null
			/// string adds nothing after its label.
			/// </summary>
			public override string ToString ()
			{
				StringBuilder __sb = new StringBuilder ("MsgTask(");
				__sb.Append ("Id: ");
				__sb.Append (Id);
				__sb.Append (",Target_id: ");
				__sb.Append (Target_id);
				__sb.Append (",Hero_id: ");
				__sb.Append (Hero_id);
				__sb.Append (",Due_to: ");
				__sb.Append (Due_to);
				__sb.Append (",Time_total: ");
				__sb.Append (Time_total);
				__sb.Append (",Timer: ");
				__sb.Append (Timer);
				__sb.Append (",Type_task: ");
				__sb.Append (Type_task);
				__sb.Append (")");
				return __sb.ToString ();
			}

			/// <summary>
			/// Shallow copy: the Isset struct is copied by value, so flags on the clone change
			/// independently of the original.
			/// </summary>
			public object Clone() {
				return MemberwiseClone();
			}
		}
