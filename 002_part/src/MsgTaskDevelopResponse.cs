/*
 * Bundles a response made of seven nested messages plus one integer, Added_dp. Both Read overloads
 * build a fresh nested object for each present member and hand that part of the input to the
 * object's own Read. Nested parsing therefore recurses with the same JSON keying mode or the same
 * protocol. Write mirrors this by calling each nested message's Write inside its field. __isset
 * records which members were assigned, and Write needs the flag plus, for nested messages, a
 * non-null reference.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;
		[Serializable]
		public class MsgTaskDevelopResponse : TBase
		{
			/// <summary>
			/// Nested message references start as null; Added_dp is the only value-type member and
			/// defaults to 0.
			/// </summary>
			private MsgBuilding _building;
			private MsgHero _hero;
			private int _added_dp;
			private MsgLord _lord;
			private MsgCity _city;
			private MsgScene _scene;
			private MsgSearch _tavern;
			private MsgMissionQuestSimple _mission_quest_simple;

			/// <summary>
			/// One flag per member; the setters and the JSON reader raise them, and nothing here
			/// lowers them.
			/// </summary>
			[Serializable]
			public struct Isset {
				public bool building;
				public bool hero;
				public bool added_dp;
				public bool lord;
				public bool city;
				public bool scene;
				public bool tavern;
				public bool mission_quest_simple;
			}
			public Isset __isset;

			public MsgBuilding Building {
				get {
					return _building;
				}
				set {
					__isset.building = true;
					this._building = value;
				}
			}

			public MsgHero Hero {
				get {
					return _hero;
				}
				set {
					__isset.hero = true;
					this._hero = value;
				}
			}

			public int Added_dp {
				get {
					return _added_dp;
				}
				set {
					__isset.added_dp = true;
					this._added_dp = value;
				}
			}

			public MsgLord Lord {
				get {
					return _lord;
				}
				set {
					__isset.lord = true;
					this._lord = value;
				}
			}

			public MsgCity City {
				get {
					return _city;
				}
				set {
					__isset.city = true;
					this._city = value;
				}
			}

			public MsgScene Scene {
				get {
					return _scene;
				}
				set {
					__isset.scene = true;
					this._scene = value;
				}
			}

			public MsgSearch Tavern {
				get {
					return _tavern;
				}
				set {
					__isset.tavern = true;
					this._tavern = value;
				}
			}

			public MsgMissionQuestSimple Mission_quest_simple {
				get {
					return _mission_quest_simple;
				}
				set {
					__isset.mission_quest_simple = true;
					this._mission_quest_simple = value;
				}
			}


			/// <summary>
			/// With use_schema the keys are "1" to "8", the same numbers as the Thrift field IDs in
			/// the binary reader; otherwise they are the member names. Each non-null entry for a
			/// nested member replaces the old object with a new one. The sub-object is then read
			/// with the same use_schema flag, so nested JSON must use the same keying mode. A null
			/// entry leaves the old member and its flag in place.
			/// </summary>
			public void Read (JsonData _v_a_l_u_e, bool use_schema)
			{
				string _building_val = null;
				if (use_schema) {
					_building_val = "1";
				} else {
					_building_val = "building";
				}
				if (_v_a_l_u_e[_building_val] != null) {
					__isset.building = true;
					_building = new MsgBuilding();
					_building.Read (_v_a_l_u_e[_building_val], use_schema);
				}
				string _hero_val = null;
				if (use_schema) {
					_hero_val = "2";
				} else {
					_hero_val = "hero";
				}
				if (_v_a_l_u_e[_hero_val] != null) {
					__isset.hero = true;
					_hero = new MsgHero();
					_hero.Read (_v_a_l_u_e[_hero_val], use_schema);
				}
				string _added_dp_val = null;
				if (use_schema) {
					_added_dp_val = "3";
				} else {
					_added_dp_val = "added_dp";
				}
				// Added_dp is the one scalar, so it is cast directly instead of read through a
				// nested object.
				if (_v_a_l_u_e[_added_dp_val] != null) {
					__isset.added_dp = true;
					_added_dp = (int)_v_a_l_u_e[_added_dp_val];
				}
				string _lord_val = null;
				if (use_schema) {
					_lord_val = "4";
				} else {
					_lord_val = "lord";
				}
				if (_v_a_l_u_e[_lord_val] != null) {
					__isset.lord = true;
					_lord = new MsgLord();
					_lord.Read (_v_a_l_u_e[_lord_val], use_schema);
				}
				string _city_val = null;
				if (use_schema) {
					_city_val = "5";
				} else {
					_city_val = "city";
				}
				if (_v_a_l_u_e[_city_val] != null) {
					__isset.city = true;
					_city = new MsgCity();
					_city.Read (_v_a_l_u_e[_city_val], use_schema);
				}
				string _scene_val = null;
				if (use_schema) {
					_scene_val = "6";
				} else {
					_scene_val = "scene";
				}
				if (_v_a_l_u_e[_scene_val] != null) {
					__isset.scene = true;
					_scene = new MsgScene();
					_scene.Read (_v_a_l_u_e[_scene_val], use_schema);
				}
				string _tavern_val = null;
				if (use_schema) {
					_tavern_val = "7";
				} else {
					_tavern_val = "tavern";
				}
				if (_v_a_l_u_e[_tavern_val] != null) {
					__isset.tavern = true;
					_tavern = new MsgSearch();
					_tavern.Read (_v_a_l_u_e[_tavern_val], use_schema);
				}
				string _mission_quest_simple_val = null;
				if (use_schema) {
					_mission_quest_simple_val = "8";
				} else {
					_mission_quest_simple_val = "mission_quest_simple";
				}
				if (_v_a_l_u_e[_mission_quest_simple_val] != null) {
					__isset.mission_quest_simple = true;
					_mission_quest_simple = new MsgMissionQuestSimple();
					_mission_quest_simple.Read (_v_a_l_u_e[_mission_quest_simple_val], use_schema);
				}
			}

			/// <summary>
			/// Loops until the Stop marker. A nested member must arrive with type Struct; a new
			/// object is then assigned through the setter, which raises the flag, and reads its own
			/// struct from the same protocol. A wrong type or an unknown ID is skipped, and for a
			/// Struct that consumes the whole nested struct.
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
							if (field.Type == TType.Struct) {
								// The setter runs before Read, so the flag is already raised even
								// if the nested read fails part-way.
								Building = new MsgBuilding();
								Building.Read (iprot);
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 2:
							if (field.Type == TType.Struct) {
								Hero = new MsgHero();
								Hero.Read (iprot);
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 3:
							if (field.Type == TType.I32) {
								Added_dp = iprot.ReadI32 ();
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 4:
							if (field.Type == TType.Struct) {
								Lord = new MsgLord();
								Lord.Read (iprot);
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 5:
							if (field.Type == TType.Struct) {
								City = new MsgCity();
								City.Read (iprot);
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 6:
							if (field.Type == TType.Struct) {
								Scene = new MsgScene();
								Scene.Read (iprot);
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 7:
							if (field.Type == TType.Struct) {
								Tavern = new MsgSearch();
								Tavern.Read (iprot);
							} else { 
								TProtocolUtil.Skip (iprot, field.Type);
							}
							break;
						case 8:
							if (field.Type == TType.Struct) {
								Mission_quest_simple = new MsgMissionQuestSimple();
								Mission_quest_simple.Read (iprot);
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
			/// Nested members are written only when flagged and non-null, so assigning null through
			/// a setter raises the flag yet writes nothing. Added_dp goes out whenever flagged,
			/// including as 0. Field IDs here must match both readers; for example, tavern is ID 7
			/// on the wire and key "7" in schema-keyed JSON.
			/// </summary>
			public void Write (TProtocol oprot) {
				TStruct struc = new TStruct ("MsgTaskDevelopResponse");
				oprot.WriteStructBegin (struc);
				TField field = new TField ();
				if (Building != null && __isset.building) {
					field.Name = "building";
					field.Type = TType.Struct;
					field.ID = 1;
					oprot.WriteFieldBegin (field);
					// The nested body is written between this field's WriteFieldBegin and
					// WriteFieldEnd, so it sits inside field 1.
					Building.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				if (Hero != null && __isset.hero) {
					field.Name = "hero";
					field.Type = TType.Struct;
					field.ID = 2;
					oprot.WriteFieldBegin (field);
					Hero.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				if (__isset.added_dp) {
					field.Name = "added_dp";
					field.Type = TType.I32;
					field.ID = 3;
					oprot.WriteFieldBegin (field);
					oprot.WriteI32 (Added_dp);
					oprot.WriteFieldEnd ();
				}
				if (Lord != null && __isset.lord) {
					field.Name = "lord";
					field.Type = TType.Struct;
					field.ID = 4;
					oprot.WriteFieldBegin (field);
					Lord.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				if (City != null && __isset.city) {
					field.Name = "city";
					field.Type = TType.Struct;
					field.ID = 5;
					oprot.WriteFieldBegin (field);
					City.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				if (Scene != null && __isset.scene) {
					field.Name = "scene";
					field.Type = TType.Struct;
					field.ID = 6;
					oprot.WriteFieldBegin (field);
					Scene.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				if (Tavern != null && __isset.tavern) {
					field.Name = "tavern";
					field.Type = TType.Struct;
					field.ID = 7;
					oprot.WriteFieldBegin (field);
					Tavern.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				if (Mission_quest_simple != null && __isset.mission_quest_simple) {
					field.Name = "mission_quest_simple";
					field.Type = TType.Struct;
					field.ID = 8;
					oprot.WriteFieldBegin (field);
					Mission_quest_simple.Write (oprot);
					oprot.WriteFieldEnd ();
				}
				// Stop closes this struct; a parent reading this message as a nested field needs
				// it to know where this message ends.
				oprot.WriteFieldStop ();
				oprot.WriteStructEnd ();
			}

			/// <summary>
			/// Nested members print through their own ToString, with "&lt;null&gt;" for a null
			/// reference; Added_dp prints as 0 when never assigned.
			/// </summary>
			public override string ToString ()
			{
				StringBuilder __sb = new StringBuilder ("MsgTaskDevelopResponse(");
				__sb.Append ("Building: ");
				__sb.Append (Building== null ? "<null>" : Building.ToString());
				__sb.Append (",Hero: ");
				__sb.Append (Hero== null ? "<null>" : Hero.ToString());
				__sb.Append (",Added_dp: ");
				__sb.Append (Added_dp);
				__sb.Append (",Lord: ");
				__sb.Append (Lord== null ? "<null>" : Lord.ToString());
				__sb.Append (",City: ");
				__sb.Append (City== null ? "<null>" : City.ToString());
				__sb.Append (",Scene: ");
				__sb.Append (Scene== null ? "<null>" : Scene.ToString());
				__sb.Append (",Tavern: ");
				__sb.Append (Tavern== null ? "<null>" : Tavern.ToString());
				__sb.Append (",Mission_quest_simple: ");
				__sb.Append (Mission_quest_simple== null ? "<null>" : Mission_quest_simple.ToString());
				__sb.Append (")");
				return __sb.ToString ();
			}

		}
