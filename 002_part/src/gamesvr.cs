/*
 * Defines Thrift message structs that travel in request and response pairs, each holding private
 * fields plus a public Isset struct whose flags the property setters raise. Values come in through
 * two Read overloads. One reads a LitJson document whose keys are either the Thrift field ids
 * written as text or the field names, chosen by use_schema. The other decodes a Thrift protocol
 * stream by field id and wire type. Write sends back out only the flagged fields, leaving out null
 * references, and ends each struct with a stop marker. Struct-typed fields hand off to the nested
 * type's own Read and Write, so a whole object tree is encoded or decoded in one call.
 */
using System;
using System.Collections.Generic;
using LitJson;
using Thrift;
using Thrift.Collections;
using System.Text;
using System.Xml.Serialization;
using Thrift.Protocol;
using Thrift.Transport;

    /// <summary>
    /// Request with four fields on Thrift ids 1 to 4: two strings, one 32-bit integer and a list of
    /// strings.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonpioneerRequest : TBase
    {
        private string _dungeon_id;
        private string _hero_id;
        /// <summary>
        /// Being an int, this has no null state and starts at 0, so only __isset.position tells an
        /// unset value from an explicit 0.
        /// </summary>
        private int _position;
        private List<string> _param_ids;

        /// <summary>
        /// One flag per field. All start false because a new struct has default members, each
        /// property setter turns its flag on, and Write checks these flags to decide what goes on
        /// the wire.
        /// </summary>
        [Serializable]
        public struct Isset {
          public bool dungeon_id;
          public bool hero_id;
          public bool position;
          public bool param_ids;
        }
        /// <summary>
        /// A public field, so outside code can read the flags or clear one to keep that field out
        /// of the next Write even though its value is still stored.
        /// </summary>
        public Isset __isset = new Isset();


        public MsgLandDungeonpioneerRequest() {
        }

        public string Dungeon_id {
          get {
            return _dungeon_id;
          }
          // Assigning null still raises the flag, but Write also checks for null, so a null string
          // is never sent.
          set {
            __isset.dungeon_id = true;
            this._dungeon_id = value;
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

        public int Position {
          get {
            return _position;
          }
          set {
            __isset.position = true;
            this._position = value;
          }
        }

        public List<string> Param_ids {
          get {
            return _param_ids;
          }
          // Stores the caller's list reference as it is, so later changes to that list by the
          // caller show up in the next Write and ToString.
          set {
            __isset.param_ids = true;
            this._param_ids = value;
          }
        }


        /// <summary>
        /// With use_schema true the keys are the field ids as text ("1" to "4"), otherwise the
        /// field names. For example {"1":"d7","3":2} read with use_schema sets only Dungeon_id and
        /// Position, and the other fields keep whatever value and flag they had before the call.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "dungeon_id";
          }
          // The flag is raised here and again by the property setter on the next line, so the
          // outcome is the same if either step is removed.
          if (_value[_myname] != null) {
            __isset.dungeon_id = true;
            // LitJson's explicit conversion throws InvalidCastException when the JSON value is not
            // a string, so a key of the wrong JSON type stops the read partway through, with
            // earlier fields already assigned.
            Dungeon_id = (string)_value[_myname];
          }
          if (use_schema) {
            _myname = "2";
          } else {
            _myname = "hero_id";
          }
          if (_value[_myname] != null) {
            __isset.hero_id = true;
            Hero_id = (string)_value[_myname];
          }
          if (use_schema) {
            _myname = "3";
          } else {
            _myname = "position";
          }
          if (_value[_myname] != null) {
            __isset.position = true;
            // The int conversion likewise needs a JSON integer, and a value such as 2.5 or "2"
            // fails the cast.
            Position = (int)_value[_myname];
          }
          if (use_schema) {
            _myname = "4";
          } else {
            _myname = "param_ids";
          }
          if (_value[_myname] != null) {
            __isset.param_ids = true;
            // A fresh list replaces any earlier contents instead of adding to them. An empty JSON
            // array still leaves the flag on, so Write sends a list of length zero.
            Param_ids = new List<string>();
            JsonData _item1 = _value[_myname];
            for (int _i2 = 0; _i2 < _item1.Count; ++_i2)
            {
              Param_ids.Add((string)_item1[_i2]);
            }
          }
        }

        /// <summary>
        /// Reads fields in whatever order the sender wrote them until the stop marker. An id this
        /// type does not know, or a known id with an unexpected wire type, is skipped, so data from
        /// a sender with a different field set can still be read. Fields that are absent keep their
        /// current values and flags.
        /// </summary>
        public void Read (TProtocol iprot) {
          TField field;
          iprot.ReadStructBegin();
          while (true)
          {
            field = iprot.ReadFieldBegin();
            // The stop marker carries no id or value, so it has to be tested before the switch and
            // must not reach ReadFieldEnd.
            if (field.Type == TType.Stop) { 
              break;
            }
            switch (field.ID)
            {
              case 1:
                // The type check guards against a sender that uses id 1 for some other type.
                // Reading it as a string would misalign the stream.
                if (field.Type == TType.String) {
                  Dungeon_id = iprot.ReadString();
                } else { 
                  // Skip consumes the whole value of the given type, nested containers included,
                  // so the next ReadFieldBegin starts at a field boundary.
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.String) {
                  Hero_id = iprot.ReadString();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 3:
                if (field.Type == TType.I32) {
                  Position = iprot.ReadI32();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 4:
                if (field.Type == TType.List) {
                  Param_ids = new List<string>();
                  // The list header supplies the element count. The loop reads that many strings
                  // without checking the header's element type, so it relies on the sender having
                  // written string elements.
                  TList _list22 = iprot.ReadListBegin();
                  for( int _i23 = 0; _i23 < _list22.Count; ++_i23)
                  {
                    string _elem24;
                    _elem24 = iprot.ReadString();
                    Param_ids.Add(_elem24);
                  }
                  // ReadListEnd pairs with ReadListBegin, so the protocol's container framing
                  // stays balanced before ReadFieldEnd.
                  iprot.ReadListEnd();
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              default: 
                TProtocolUtil.Skip(iprot, field.Type);
                break;
            }
            // Called for each field, including skipped and unknown ones, so every ReadFieldBegin
            // has a matching end.
            iprot.ReadFieldEnd();
          }
          iprot.ReadStructEnd();
        }

        /// <summary>
        /// Emits fields in ascending id order, 1 to 4. One TField instance is reused, and its Name,
        /// Type and ID are overwritten before each WriteFieldBegin, so those three values must be
        /// set together for any new field added here.
        /// </summary>
        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonpioneerRequest");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Dungeon_id != null && __isset.dungeon_id) {
            field.Name = "dungeon_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Dungeon_id);
            oprot.WriteFieldEnd();
          }
          if (Hero_id != null && __isset.hero_id) {
            field.Name = "hero_id";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Hero_id);
            oprot.WriteFieldEnd();
          }
          // Only the flag is tested here. A new object with Position never assigned writes nothing
          // for id 3, while Position = 0 writes an explicit 0.
          if (__isset.position) {
            field.Name = "position";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(Position);
            oprot.WriteFieldEnd();
          }
          if (Param_ids != null && __isset.param_ids) {
            field.Name = "param_ids";
            field.Type = TType.List;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            {
              // The header records the element type and the count taken from the list at this
              // moment. The loop must then write exactly that many strings, so the list must not
              // change during Write.
              oprot.WriteListBegin(new TList(TType.String, Param_ids.Count));
              foreach (string _iter25 in Param_ids)
              {
                oprot.WriteString(_iter25);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
          // The stop marker is what makes a reader's loop, such as the Read above, break out of
          // its field loop.
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Null strings add nothing to the text. Position is always printed, so an unset value
        /// appears as 0.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonpioneerRequest(");
          __sb.Append("Dungeon_id: ");
          __sb.Append(Dungeon_id);
          __sb.Append(",Hero_id: ");
          __sb.Append(Hero_id);
          __sb.Append(",Position: ");
          __sb.Append(Position);
          __sb.Append(",Param_ids: ");
          __sb.Append(Param_ids);
          __sb.Append(")");
          return __sb.ToString();
        }

    }


    /// <summary>
    /// Response made of five nested struct fields on ids 1, 2, 4, 5 and 6. Id 3 is not used, so a
    /// field 3 on the wire falls to the default skip and JSON key "3" is never looked up.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonpioneerResponse : TBase
    {
        private MsgHero _hero;
        private MsgLord _lord;
        private MsgPioneerGain _gain;
        private MsgDevan _devan_invader;
        private MsgScene _scene;

        [Serializable]
        public struct Isset {
          public bool hero;
          public bool lord;
          public bool gain;
          public bool devan_invader;
          public bool scene;
        }
        public Isset __isset = new Isset();


        public MsgLandDungeonpioneerResponse() {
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

        public MsgLord Lord {
          get {
            return _lord;
          }
          set {
            __isset.lord = true;
            this._lord = value;
          }
        }

        public MsgPioneerGain Gain {
          get {
            return _gain;
          }
          set {
            __isset.gain = true;
            this._gain = value;
          }
        }

        public MsgDevan Devan_invader {
          get {
            return _devan_invader;
          }
          set {
            __isset.devan_invader = true;
            this._devan_invader = value;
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


        /// <summary>
        /// Each nested object present in the JSON is built fresh and filled by its own Read with
        /// the same use_schema. This keeps one key style, ids or names, through the whole tree.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "hero";
          }
          if (_value[_myname] != null) {
            __isset.hero = true;
            Hero = new MsgHero();
            Hero.Read(_value[_myname], use_schema);
          }
          if (use_schema) {
            _myname = "2";
          } else {
            _myname = "lord";
          }
          if (_value[_myname] != null) {
            __isset.lord = true;
            Lord = new MsgLord();
            Lord.Read(_value[_myname], use_schema);
          }
          // The text key jumps from "2" to "4" so that it matches the Thrift id of gain.
          if (use_schema) {
            _myname = "4";
          } else {
            _myname = "gain";
          }
          if (_value[_myname] != null) {
            __isset.gain = true;
            Gain = new MsgPioneerGain();
            Gain.Read(_value[_myname], use_schema);
          }
          if (use_schema) {
            _myname = "5";
          } else {
            _myname = "devan_invader";
          }
          if (_value[_myname] != null) {
            __isset.devan_invader = true;
            Devan_invader = new MsgDevan();
            Devan_invader.Read(_value[_myname], use_schema);
          }
          if (use_schema) {
            _myname = "6";
          } else {
            _myname = "scene";
          }
          if (_value[_myname] != null) {
            __isset.scene = true;
            Scene = new MsgScene();
            Scene.Read(_value[_myname], use_schema);
          }
        }

        /// <summary>
        /// Each nested Read consumes its own struct begin, fields, stop marker and struct end, so
        /// this loop resumes exactly at the next field header.
        /// </summary>
        public void Read (TProtocol iprot) {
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
                // A new instance is made for each occurrence, so if the same id arrives twice the
                // later value replaces the earlier one.
                if (field.Type == TType.Struct) {
                  Hero = new MsgHero();
                  Hero.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  Lord = new MsgLord();
                  Lord.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              // No case 3 exists, matching the gap in the field ids.
              case 4:
                if (field.Type == TType.Struct) {
                  Gain = new MsgPioneerGain();
                  Gain.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 5:
                if (field.Type == TType.Struct) {
                  Devan_invader = new MsgDevan();
                  Devan_invader.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 6:
                if (field.Type == TType.Struct) {
                  Scene = new MsgScene();
                  Scene.Read(iprot);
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

        /// <summary>
        /// Writes the fields in id order 1, 2, 4, 5, 6. Each nested Write adds its own struct
        /// header and stop marker inside the surrounding field.
        /// </summary>
        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonpioneerResponse");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Hero != null && __isset.hero) {
            field.Name = "hero";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Hero.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Lord != null && __isset.lord) {
            field.Name = "lord";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Lord.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Gain != null && __isset.gain) {
            field.Name = "gain";
            field.Type = TType.Struct;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            Gain.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Devan_invader != null && __isset.devan_invader) {
            field.Name = "devan_invader";
            field.Type = TType.Struct;
            field.ID = 5;
            oprot.WriteFieldBegin(field);
            Devan_invader.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Scene != null && __isset.scene) {
            field.Name = "scene";
            field.Type = TType.Struct;
            field.ID = 6;
            oprot.WriteFieldBegin(field);
            Scene.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Unset or null nested objects print as "&lt;null&gt;", and the rest print through their
        /// own ToString, so the text nests to match the object tree.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonpioneerResponse(");
          __sb.Append("Hero: ");
          __sb.Append(Hero== null ? "<null>" : Hero.ToString());
          __sb.Append(",Lord: ");
          __sb.Append(Lord== null ? "<null>" : Lord.ToString());
          __sb.Append(",Gain: ");
          __sb.Append(Gain== null ? "<null>" : Gain.ToString());
          __sb.Append(",Devan_invader: ");
          __sb.Append(Devan_invader== null ? "<null>" : Devan_invader.ToString());
          __sb.Append(",Scene: ");
          __sb.Append(Scene== null ? "<null>" : Scene.ToString());
          __sb.Append(")");
          return __sb.ToString();
        }

    }


    /// <summary>
    /// Request with a single string field on id 1.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonplayaddRequest : TBase
    {
        private string _dungeon_id;

        [Serializable]
        public struct Isset {
          public bool dungeon_id;
        }
        public Isset __isset = new Isset();


        public MsgLandDungeonplayaddRequest() {
        }

        public string Dungeon_id {
          get {
            return _dungeon_id;
          }
          set {
            __isset.dungeon_id = true;
            this._dungeon_id = value;
          }
        }


        /// <summary>
        /// Reads key "1" when use_schema is true, otherwise "dungeon_id". A document without that
        /// key leaves the object unchanged.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "dungeon_id";
          }
          if (_value[_myname] != null) {
            __isset.dungeon_id = true;
            Dungeon_id = (string)_value[_myname];
          }
        }

        /// <summary>
        /// Only id 1 with string type is taken. Any other field, or id 1 with another type, is
        /// consumed and dropped.
        /// </summary>
        public void Read (TProtocol iprot) {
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
                if (field.Type == TType.String) {
                  Dungeon_id = iprot.ReadString();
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

        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonplayaddRequest");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          // An empty string is not null, so it is still written as field 1.
          if (Dungeon_id != null && __isset.dungeon_id) {
            field.Name = "dungeon_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Dungeon_id);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// A null Dungeon_id shows as nothing after the label.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonplayaddRequest(");
          __sb.Append("Dungeon_id: ");
          __sb.Append(Dungeon_id);
          __sb.Append(")");
          return __sb.ToString();
        }

    }


    /// <summary>
    /// Response with two nested struct fields: Lord on id 1 and Dungeon on id 2.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonplayaddResponse : TBase
    {
        private MsgLord _lord;
        private MsgDungeon _dungeon;

        [Serializable]
        public struct Isset {
          public bool lord;
          public bool dungeon;
        }
        public Isset __isset = new Isset();


        public MsgLandDungeonplayaddResponse() {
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

        public MsgDungeon Dungeon {
          get {
            return _dungeon;
          }
          set {
            __isset.dungeon = true;
            this._dungeon = value;
          }
        }


        /// <summary>
        /// Key "1" or "lord", then "2" or "dungeon". Each nested object found is created and filled
        /// recursively using the same key style.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "lord";
          }
          if (_value[_myname] != null) {
            __isset.lord = true;
            Lord = new MsgLord();
            Lord.Read(_value[_myname], use_schema);
          }
          if (use_schema) {
            _myname = "2";
          } else {
            _myname = "dungeon";
          }
          if (_value[_myname] != null) {
            __isset.dungeon = true;
            Dungeon = new MsgDungeon();
            Dungeon.Read(_value[_myname], use_schema);
          }
        }

        /// <summary>
        /// Both cases need struct type. A mismatch or any other id is skipped whole, which keeps
        /// the stream aligned.
        /// </summary>
        public void Read (TProtocol iprot) {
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
                if (field.Type == TType.Struct) {
                  Lord = new MsgLord();
                  Lord.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                if (field.Type == TType.Struct) {
                  Dungeon = new MsgDungeon();
                  Dungeon.Read(iprot);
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

        /// <summary>
        /// Lord goes out before Dungeon. The reader matches by id rather than position, so this
        /// order is not needed for decoding.
        /// </summary>
        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonplayaddResponse");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Lord != null && __isset.lord) {
            field.Name = "lord";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Lord.Write(oprot);
            oprot.WriteFieldEnd();
          }
          if (Dungeon != null && __isset.dungeon) {
            field.Name = "dungeon";
            field.Type = TType.Struct;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            Dungeon.Write(oprot);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Each nested value prints through its own ToString, or as "&lt;null&gt;" when absent.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonplayaddResponse(");
          __sb.Append("Lord: ");
          __sb.Append(Lord== null ? "<null>" : Lord.ToString());
          __sb.Append(",Dungeon: ");
          __sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
          __sb.Append(")");
          return __sb.ToString();
        }

    }


    /// <summary>
    /// Request with a single string field on id 1, read and written the same way as the other
    /// one-field requests here.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonproceedRequest : TBase
    {
        private string _dungeon_id;

        [Serializable]
        public struct Isset {
          public bool dungeon_id;
        }
        public Isset __isset = new Isset();


        public MsgLandDungeonproceedRequest() {
        }

        public string Dungeon_id {
          get {
            return _dungeon_id;
          }
          set {
            __isset.dungeon_id = true;
            this._dungeon_id = value;
          }
        }


        /// <summary>
        /// The key is "1" under the schema style, otherwise the field name. Only a present,
        /// non-null JSON value assigns the field.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "dungeon_id";
          }
          if (_value[_myname] != null) {
            __isset.dungeon_id = true;
            Dungeon_id = (string)_value[_myname];
          }
        }

        /// <summary>
        /// Decodes by field id until the stop marker. Everything except a string on id 1 is
        /// skipped.
        /// </summary>
        public void Read (TProtocol iprot) {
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
                if (field.Type == TType.String) {
                  Dungeon_id = iprot.ReadString();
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

        /// <summary>
        /// Sends field 1 only when it was assigned and is not null, then always closes with the
        /// stop marker. An object with nothing set encodes as an empty struct.
        /// </summary>
        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonproceedRequest");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Dungeon_id != null && __isset.dungeon_id) {
            field.Name = "dungeon_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Dungeon_id);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonproceedRequest(");
          __sb.Append("Dungeon_id: ");
          __sb.Append(Dungeon_id);
          __sb.Append(")");
          return __sb.ToString();
        }

    }


    /// <summary>
    /// Response with a nested struct on id 1 and a list of nested structs on id 2.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonproceedResponse : TBase
    {
        private MsgDungeon _dungeon;
        private List<MsgSpawn> _spawns;

        [Serializable]
        public struct Isset {
          public bool dungeon;
          public bool spawns;
        }
        public Isset __isset = new Isset();


        public MsgLandDungeonproceedResponse() {
        }

        public MsgDungeon Dungeon {
          get {
            return _dungeon;
          }
          set {
            __isset.dungeon = true;
            this._dungeon = value;
          }
        }

        public List<MsgSpawn> Spawns {
          get {
            return _spawns;
          }
          set {
            __isset.spawns = true;
            this._spawns = value;
          }
        }


        /// <summary>
        /// For spawns, each array element becomes a new MsgSpawn read with the same use_schema, so
        /// the element objects use the same key style as this one.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "dungeon";
          }
          if (_value[_myname] != null) {
            __isset.dungeon = true;
            Dungeon = new MsgDungeon();
            Dungeon.Read(_value[_myname], use_schema);
          }
          if (use_schema) {
            _myname = "2";
          } else {
            _myname = "spawns";
          }
          if (_value[_myname] != null) {
            __isset.spawns = true;
            // The list is rebuilt from scratch on each read. Element order follows the JSON array.
            Spawns = new List<MsgSpawn>();
            JsonData _item3 = _value[_myname];
            for (int _i4 = 0; _i4 < _item3.Count; ++_i4)
            {
              MsgSpawn _elem5 = new MsgSpawn();
              _elem5.Read(_item3[_i4], use_schema);
              Spawns.Add(_elem5);
            }
          }
        }

        public void Read (TProtocol iprot) {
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
                if (field.Type == TType.Struct) {
                  Dungeon = new MsgDungeon();
                  Dungeon.Read(iprot);
                } else { 
                  TProtocolUtil.Skip(iprot, field.Type);
                }
                break;
              case 2:
                // The element count comes from the list header. Each element is read as a struct
                // without checking the header's element type.
                if (field.Type == TType.List) {
                  Spawns = new List<MsgSpawn>();
                  TList _list6 = iprot.ReadListBegin();
                  for( int _i7 = 0; _i7 < _list6.Count; ++_i7)
                  {
                    MsgSpawn _elem8;
                    _elem8 = new MsgSpawn();
                    _elem8.Read(iprot);
                    Spawns.Add(_elem8);
                  }
                  iprot.ReadListEnd();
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

        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonproceedResponse");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Dungeon != null && __isset.dungeon) {
            field.Name = "dungeon";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            Dungeon.Write(oprot);
            oprot.WriteFieldEnd();
          }
          // The null check comes first, so Spawns.Count in the header never runs on a null list.
          if (Spawns != null && __isset.spawns) {
            field.Name = "spawns";
            field.Type = TType.List;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            {
              // The header declares struct elements and the current count. Each MsgSpawn then
              // writes its own complete struct, and a null entry in the list would fail on
              // _iter9.Write.
              oprot.WriteListBegin(new TList(TType.Struct, Spawns.Count));
              foreach (MsgSpawn _iter9 in Spawns)
              {
                _iter9.Write(oprot);
              }
              oprot.WriteListEnd();
            }
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Dungeon prints through its own ToString or as "&lt;null&gt;". Spawns is appended as the
        /// list object.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonproceedResponse(");
          __sb.Append("Dungeon: ");
          __sb.Append(Dungeon== null ? "<null>" : Dungeon.ToString());
          __sb.Append(",Spawns: ");
          __sb.Append(Spawns);
          __sb.Append(")");
          return __sb.ToString();
        }

    }


    /// <summary>
    /// Request with a single string field on id 1.
    /// </summary>
    [Serializable]
    public class MsgLandDungeonrecallRequest : TBase
    {
        private string _dungeon_id;

        [Serializable]
        public struct Isset {
          public bool dungeon_id;
        }
        public Isset __isset = new Isset();


        public MsgLandDungeonrecallRequest() {
        }

        public string Dungeon_id {
          get {
            return _dungeon_id;
          }
          set {
            __isset.dungeon_id = true;
            this._dungeon_id = value;
          }
        }


        /// <summary>
        /// Uses key "1" or "dungeon_id" depending on use_schema. A non-string value fails LitJson's
        /// cast.
        /// </summary>
        public void Read (JsonData _value, bool use_schema) {
          string _myname;
          if (use_schema) {
            _myname = "1";
          } else {
            _myname = "dungeon_id";
          }
          if (_value[_myname] != null) {
            __isset.dungeon_id = true;
            Dungeon_id = (string)_value[_myname];
          }
        }

        /// <summary>
        /// Reads fields until the stop marker. Only a string on id 1 is kept, and other fields are
        /// skipped with their full values consumed.
        /// </summary>
        public void Read (TProtocol iprot) {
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
                if (field.Type == TType.String) {
                  Dungeon_id = iprot.ReadString();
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

        /// <summary>
        /// Sends at most one field, followed by the stop marker that ends the struct for the
        /// reader.
        /// </summary>
        public void Write(TProtocol oprot) {
          TStruct struc = new TStruct("MsgLandDungeonrecallRequest");
          oprot.WriteStructBegin(struc);
          TField field = new TField();
          if (Dungeon_id != null && __isset.dungeon_id) {
            field.Name = "dungeon_id";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(Dungeon_id);
            oprot.WriteFieldEnd();
          }
          oprot.WriteFieldStop();
          oprot.WriteStructEnd();
        }

        /// <summary>
        /// Prints the single field, which is empty when Dungeon_id is null.
        /// </summary>
        public override string ToString() {
          StringBuilder __sb = new StringBuilder("MsgLandDungeonrecallRequest(");
          __sb.Append("Dungeon_id: ");
          __sb.Append(Dungeon_id);
          __sb.Append(")");
          return __sb.ToString();
        }

    }
