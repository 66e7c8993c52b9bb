/*
 * Holds a promotion result made of a list of MsgHero, a MsgQuest and a MsgScene, all optional.
 * Both Read methods create new nested objects and let them consume their own portion of the input,
 * passing on the use_schema choice or the shared protocol. Write emits fields 1 to 3 in id order,
 * each only when its __isset flag is set and its value is non-null, and closes with a stop marker.
 * Fields missing from the input keep the values the instance already had.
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
public class MsgHeroVillainpromoteResponse : TBase
{
  private List<MsgHero> _heroes;
  private MsgQuest _main_quest;
  private MsgScene _scene;

  public MsgHeroVillainpromoteResponse() {
  }

  public List<MsgHero> Heroes
  {
    get
    {
      return _heroes;
    }
    set
    {
      // The setter marks the field as present, and Write reads these flags.
      __isset.heroes = true;
      this._heroes = value;
    }
  }

  public MsgQuest Main_quest
  {
    get
    {
      return _main_quest;
    }
    set
    {
      __isset.main_quest = true;
      this._main_quest = value;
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

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool heroes;
    public bool main_quest;
    public bool scene;
  }

  public void Read (JsonData _value, bool use_schema)
  {
    string key_heroes = null;
    // use_schema selects the numeric keys "1", "2" and "3"; otherwise the keys are "heroes",
    // "main_quest" and "scene".
    if (use_schema) {
      key_heroes = "1";
    }else {
      key_heroes = "heroes";
    }
    if (_value[key_heroes] != null) {
      this.__isset.heroes = true;
      // Heroes is rebuilt each time; two array entries give two MsgHero objects in order.
      Heroes = new List<MsgHero>();
      JsonData _list1 = _value[key_heroes];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgHero _elem3;
        _elem3 = new MsgHero();
        _elem3.Read(_list1[_i2], use_schema);
        Heroes.Add(_elem3);
      }
    }
    string key_main_quest = null;
    if (use_schema) {
      key_main_quest = "2";
    }else {
      key_main_quest = "main_quest";
    }
    if (_value[key_main_quest] != null) {
      this.__isset.main_quest = true;
      // A new MsgQuest reads the sub-object with the same key style.
      Main_quest = new MsgQuest();
      Main_quest.Read(_value[key_main_quest], use_schema);
    }
    string key_scene = null;
    if (use_schema) {
      key_scene = "3";
    }else {
      key_scene = "scene";
    }
    if (_value[key_scene] != null) {
      this.__isset.scene = true;
      // The scene is handled the same way, under key "3" or "scene".
      Scene = new MsgScene();
      Scene.Read(_value[key_scene], use_schema);
    }
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    // Reads headers until Stop and dispatches on id, accepting a field only when its wire type
    // matches.
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              Heroes = new List<MsgHero>();
              // The header count drives the loop, and each MsgHero reads one whole struct.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgHero _elem6;
                _elem6 = new MsgHero();
                _elem6.Read(iprot);
                Heroes.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.Struct) {
            // The main quest must arrive as a struct; otherwise it is skipped and the old value
            // stays.
            Main_quest = new MsgQuest();
            Main_quest.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            Scene = new MsgScene();
            Scene.Read(iprot);
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown ids are skipped whole.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroVillainpromoteResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // An empty heroes list still goes out with count 0; a null one is omitted.
    if (Heroes != null && __isset.heroes) {
      field.Name = "heroes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Heroes.Count));
        foreach (MsgHero _iter7 in Heroes)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The quest is written by MsgQuest.Write between the field markers.
    if (Main_quest != null && __isset.main_quest) {
      field.Name = "main_quest";
      field.Type = TType.Struct;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      Main_quest.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Scene != null && __isset.scene) {
      field.Name = "scene";
      field.Type = TType.Struct;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      Scene.Write(oprot);
      oprot.WriteFieldEnd();
    }
    // Ends the struct so readers leave their field loop.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroVillainpromoteResponse(");
    __sb.Append("Heroes: ");
    // The list shows its type name, while the quest and scene use their own ToString.
    __sb.Append(Heroes);
    __sb.Append(",Main_quest: ");
    __sb.Append(Main_quest);
    __sb.Append(",Scene: ");
    __sb.Append(Scene);
    __sb.Append(")");
    return __sb.ToString();
  }

}
