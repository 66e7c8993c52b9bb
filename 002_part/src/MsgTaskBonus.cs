/*
 * Carries four 32-bit integer factors and moves them between JSON, a Thrift protocol stream and
 * memory. Each setter and the JSON reader raise a matching flag in __isset. Write emits only
 * flagged fields, so an unassigned factor is absent from the output rather than sent as 0. The two
 * Read overloads fill the same fields: one keyed by name or numeric string, the other by Thrift
 * field ID.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
		[Serializable]
		public class MsgTaskBonus : TBase, System.ICloneable
		{
			private int _develop_factor;
			private int _persuade_factor;
			private int _elixir_factor;
			private int _search_factor;

			/// <summary>
			/// These flags are the only record of which factors were assigned, since every factor
			/// defaults to 0.
			/// </summary>
			[Serializable]
			public struct Isset {
				public bool develop_factor;
				public bool persuade_factor;
				public bool elixir_factor;
				public bool search_factor;
			}
			public Isset __isset;

			public int Develop_factor {
				get {
					return _develop_factor;
				}
				set {
					__isset.develop_factor = true;
					this._develop_factor = value;
				}
			}

			public int Persuade_factor {
				get {
					return _persuade_factor;
				}
				set {
					__isset.persuade_factor = true;
					this._persuade_factor = value;
				}
			}

			public int Elixir_factor {
				get {
					return _elixir_factor;
				}
				set {
					__isset.elixir_factor = true;
					this._elixir_factor = value;
				}
			}

			public int Search_factor {
				get {
					return _search_factor;
				}
				set {
					__isset.search_factor = true;
					this._search_factor = value;
				}
			}


			/// <summary>
			/// use_schema selects the numeric keys "1" to "4", matching the IDs the binary reader
			/// uses, instead of the field names. Only non-null entries are applied, and any other
			/// field keeps its value and flag. The (int) casts depend on the entry holding an
			/// integer.
			/// </summary>
			public void Read (JsonData _v_a_l_u_e, bool use_schema)
			{
				string _develop_factor_val = null;
				if (use_schema) {
					_develop_factor_val = "1";
				} else {
					_develop_factor_val = "develop_factor";
				}
				if (_v_a_l_u_e[_develop_factor_val] != null) {
					__isset.develop_factor = true;
					_develop_factor = (int)_v_a_l_u_e[_develop_factor_val];
				}
				string _persuade_factor_val = null;
				if (use_schema) {
					_persuade_factor_val = "2";
				} else {
					_persuade_factor_val = "persuade_factor";
				}
				if (_v_a_l_u_e[_persuade_factor_val] != null) {
					__isset.persuade_factor = true;
					_persuade_factor = (int)_v_a_l_u_e[_persuade_factor_val];
				}
				string _elixir_factor_val = null;
				if (use_schema) {
					_elixir_factor_val = "3";
				} else {
					_elixir_factor_val = "elixir_factor";
				}
				if (_v_a_l_u_e[_elixir_factor_val] != null) {
					__isset.elixir_factor = true;
					_elixir_factor = (int)_v_a_l_u_e[_elixir_factor_val];
				}
				string _search_factor_val = null;
				if (use_schema) {
					_search_factor_val = "4";
				} else {
					_search_factor_val = "search_factor";
				}
				if (_v_a_l_u_e[_search_factor_val] != null) {
					__isset.search_factor = true;
					_search_factor = (int)_v_a_l_u_e[_search_factor_val];
				}
			}

			/// <summary>
			/// Loops over field headers until Stop. An ID from 1 to 4 with type I32 goes through
			/// its setter; a wrong type or an unknown ID is skipped so the remaining fields still
			/// line up.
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
							if (field.Type == TType.I32) {
								Develop_factor = iprot.ReadI32 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 2:
							if (field.Type == TType.I32) {
								Persuade_factor = iprot.ReadI32 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 3:
							if (field.Type == TType.I32) {
								Elixir_factor = iprot.ReadI32 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 4:
							if (field.Type == TType.I32) {
								Search_factor = iprot.ReadI32 ();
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
			/// All four fields are value types, so the flag alone decides what is written. For
			/// example, with only Search_factor set to 7, the output holds a single I32 field with
			/// ID 4 and value 7, then Stop.
			/// </summary>
			public void Write (TProtocol oprot) {
				TStruct struc = new TStruct ("MsgTaskBonus");
				oprot.WriteStructBegin (struc);
				TField field = new TField ();
				if (__isset.develop_factor) {
					field.Name = "develop_factor";
					field.Type = TType.I32;
					field.ID = 1;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Develop_factor);
					oprot.WriteFieldEnd ();
				}
				if (__isset.persuade_factor) {
					field.Name = "persuade_factor";
					field.Type = TType.I32;
					field.ID = 2;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Persuade_factor);
					oprot.WriteFieldEnd ();
				}
				if (__isset.elixir_factor) {
					field.Name = "elixir_factor";
					field.Type = TType.I32;
					field.ID = 3;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Elixir_factor);
					oprot.WriteFieldEnd ();
				}
				if (__isset.search_factor) {
					field.Name = "search_factor";
					field.Type = TType.I32;
					field.ID = 4;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Search_factor);
					oprot.WriteFieldEnd ();
				}
				oprot.WriteFieldStop ();
				oprot.WriteStructEnd ();
			}

			/// <summary>
			/// Shows all four values whether or not they were assigned; an unset factor prints as
			/// 0.
			/// </summary>
			public override string ToString ()
			{
				StringBuilder __sb = new StringBuilder ("MsgTaskBonus(");
				__sb.Append ("Develop_factor: ");
				__sb.Append (Develop_factor);
				__sb.Append (",Persuade_factor: ");
				__sb.Append (Persuade_factor);
				__sb.Append (",Elixir_factor: ");
				__sb.Append (Elixir_factor);
				__sb.Append (",Search_factor: ");
				__sb.Append (Search_factor);
				__sb.Append (")");
				return __sb.ToString ();
			}

			/// <summary>
			/// MemberwiseClone copies the ints and the Isset struct by value, so the clone shares
			/// no state with the original.
			/// </summary>
			public object Clone() {
				return MemberwiseClone();
			}
		}
