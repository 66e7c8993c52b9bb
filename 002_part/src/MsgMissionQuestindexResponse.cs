/*
 * Bundles a list of MsgHero records, a list of integer slot ids and a MsgMissionQuest, and
 * converts them to and from JSON, Thrift protocol streams and a string form. Setters raise the
 * matching __isset flag. Both Read methods rebuild each field they find from scratch and hand
 * every hero and the quest to that type's own Read. Write emits fields 1 to 3 in order, each only
 * when flagged and non-null, and then writes the stop marker. Fields missing from the input keep
 * their previous values.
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
public class MsgMissionQuestindexResponse : TBase
{
  /// <summary>
  /// List elements are whole nested records, each serialized by its own Read and Write.
  /// </summary>
  private List<MsgHero> _invader_heroes;
  private List<int> _invader_slot_ids;
  private MsgMissionQuest _mission_quest;

  public MsgMissionQuestindexResponse() {
  }

  public List<MsgHero> Invader_heroes
  {
    get
    {
      return _invader_heroes;
    }
    set
    {
      __isset.invader_heroes = true;
      this._invader_heroes = value;
    }
  }

  public List<int> Invader_slot_ids
  {
    get
    {
      return _invader_slot_ids;
    }
    set
    {
      __isset.invader_slot_ids = true;
      this._invader_slot_ids = value;
    }
  }

  public MsgMissionQuest Mission_quest
  {
    get
    {
      return _mission_quest;
    }
    set
    {
      __isset.mission_quest = true;
      this._mission_quest = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool invader_heroes;
    public bool invader_slot_ids;
    public bool mission_quest;
  }

  /// <summary>
  /// use_schema selects keys "1", "2" and "3", or the names "invader_heroes", "invader_slot_ids"
  /// and "mission_quest". The same flag is passed down into every MsgHero and the quest, so one
  /// call reads the whole tree in a single key style.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_invader_heroes = null;
    if (use_schema) {
      key_invader_heroes = "1";
    }else {
      key_invader_heroes = "invader_heroes";
    }
    if (_value[key_invader_heroes] != null) {
      this.__isset.invader_heroes = true;
      Invader_heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_invader_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        // A new MsgHero is made for each array element, so every list entry is a separate object.
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Invader_heroes.Add(_elem3);
      }
    }
    string key_invader_slot_ids = null;
    if (use_schema) {
      key_invader_slot_ids = "2";
    }else {
      key_invader_slot_ids = "invader_slot_ids";
    }
    if (_value[key_invader_slot_ids] != null) {
      this.__isset.invader_slot_ids = true;
      Invader_slot_ids = new List<int>();
      JsonData _list4 = _value[key_invader_slot_ids];
      for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
        int _elem6;
        _elem6 = (int)_list4[_i5];
        Invader_slot_ids.Add(_elem6);
      }
    }
    string key_mission_quest = null;
    if (use_schema) {
      key_mission_quest = "3";
    }else {
      key_mission_quest = "mission_quest";
    }
    if (_value[key_mission_quest] != null) {
      this.__isset.mission_quest = true;
      Mission_quest = new MsgMissionQuest();
      Mission_quest.Read(_value[key_mission_quest], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          // The header count drives the loop. Each iteration gives the stream to MsgHero.Read,
          // which has to consume exactly one struct for the next element to begin at the right
          // place.
          if (field.Type == TType.List) {
            {
              Invader_heroes = new List<MsgHero>();
              TList _list7 = iprot.ReadListBegin();
              for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
              {
                MsgHero _elem9;
                _elem9 = new MsgHero();
                _elem9.Read(iprot);
                Invader_heroes.Add(_elem9);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              Invader_slot_ids = new List<int>();
              TList _list10 = iprot.ReadListBegin();
              for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
              {
                int _elem12;
                _elem12 = iprot.ReadI32();
                Invader_slot_ids.Add(_elem12);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // Field 3 must arrive as a Struct; any other type is skipped, and Mission_quest stays as
        // it was.
        case 3:
          if (field.Type == TType.Struct) {
            Mission_quest = new MsgMissionQuest();
            Mission_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        // IDs other than 1 to 3 are skipped by their type, so extra fields in the stream do not
        // stop the read.
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgMissionQuestindexResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Invader_heroes != null && __isset.invader_heroes) {
      field.Name = "invader_heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header is element type Struct plus the Count, and then each hero writes itself; two
        // heroes give header (Struct, 2) followed by two nested structs.
        oprot.WriteListBegin(new TList(TType.Struct, Invader_heroes.Count));
        // Entries are written as they are; only the list reference is null-checked above.
        foreach (MsgHero _iter13 in Invader_heroes)
        {
          _iter13.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Invader_slot_ids != null && __isset.invader_slot_ids) {
      field.Name = "invader_slot_ids";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.I32, Invader_slot_ids.Count));
        foreach (int _iter14 in Invader_slot_ids)
        {
          oprot.WriteI32(_iter14);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    if (Mission_quest != null && __isset.mission_quest) {
      field.Name = "mission_quest";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Mission_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgMissionQuestindexResponse(");
    __sb.Append("Invader_heroes: ");
    // The lists print their type names rather than their contents; the quest prints through its
    // own ToString.
    __sb.Append(Invader_heroes);
    __sb.Append(",Invader_slot_ids: ");
    __sb.Append(Invader_slot_ids);
    __sb.Append(",Mission_quest: ");
    __sb.Append(Mission_quest);
    __sb.Append(")");
    return __sb.ToString();
  }

}
