/*
 * Carries the result of a selection: a lord summary, a list of pick results, a scene and two lists
 * of picks. It moves them between objects, LitJson trees and Thrift protocols. The two readers
 * fill each field they find with freshly built objects, creating new lists and filling them
 * element by element through each element's own Read. Neither reader clears fields absent from the
 * input. Write emits fields 1 to 5 in ID order, each only when its __isset flag is set and its
 * value is non-null, and wraps each list in a struct-typed list header. The field IDs also serve
 * as the JSON keys when use_schema is true.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

[Serializable]
public class MsgHeroSelectResponse : TBase
{
  private MsgLord _lord_simple;
  private List<MsgPickResult> _pick_results;
  private MsgScene _scene;
  private List<MsgPick> _picks;
  private List<MsgPick> _event_picks;

  /// <summary>
  /// Presence flags are raised by each setter and by the readers. Write consults them, and they
  /// stay set until a later assignment.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool lord_simple;
    public bool pick_results;
    public bool scene;
    public bool picks;
    public bool event_picks;
  }

  public MsgHeroSelectResponse()
  {
  }

  public MsgLord Lord_simple
  {
    get
    {
      return _lord_simple;
    }
    set
    {
      __isset.lord_simple = true;
      this._lord_simple = value;
    }
  }

  public List<MsgPickResult> Pick_results
  {
    get
    {
      return _pick_results;
    }
    set
    {
      __isset.pick_results = true;
      this._pick_results = value;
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

  public List<MsgPick> Picks
  {
    get
    {
      return _picks;
    }
    set
    {
      __isset.picks = true;
      this._picks = value;
    }
  }

  public List<MsgPick> Event_picks
  {
    get
    {
      return _event_picks;
    }
    set
    {
      __isset.event_picks = true;
      this._event_picks = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    // Every field uses the same key choice: "1" to "5" under use_schema, and the field names
    // otherwise.
    string _v_f_i_e_l_d = null;
    if (use_schema)
      _v_f_i_e_l_d = "1";
    else
      _v_f_i_e_l_d = "lord_simple";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.lord_simple = true;
      this.Lord_simple = new MsgLord();
      this.Lord_simple.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
    if (use_schema)
      _v_f_i_e_l_d = "2";
    else
      _v_f_i_e_l_d = "pick_results";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.pick_results = true;
      // The list is created before the loop, so an empty JSON array still yields an empty list
      // with its flag set.
      this.Pick_results = new List<MsgPickResult>();
      {
        JsonData _v__u910 = _v_a_l_u_e[_v_f_i_e_l_d];
        // Elements are appended in array order. For example, an array of two objects gives
        // Pick_results[0] and Pick_results[1], read from entries 0 and 1.
        for ( int _v__u911 = 0; _v__u911 < _v__u910.Count; _v__u911++)
        {
          MsgPickResult _v__u912 = new MsgPickResult();
          _v__u912.Read( _v__u910[_v__u911], use_schema);
          this.Pick_results.Add(_v__u912);
        }
      }
    }
    if (use_schema)
      _v_f_i_e_l_d = "3";
    else
      _v_f_i_e_l_d = "scene";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.scene = true;
      this.Scene = new MsgScene();
      this.Scene.Read (_v_a_l_u_e[_v_f_i_e_l_d], use_schema);
    }
    if (use_schema)
      _v_f_i_e_l_d = "4";
    else
      _v_f_i_e_l_d = "picks";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.picks = true;
      // Picks and Event_picks share the element type MsgPick but come from separate keys and stay
      // separate lists.
      this.Picks = new List<MsgPick>();
      {
        JsonData _v__u913 = _v_a_l_u_e[_v_f_i_e_l_d];
        for ( int _v__u914 = 0; _v__u914 < _v__u913.Count; _v__u914++)
        {
          MsgPick _v__u915 = new MsgPick();
          _v__u915.Read( _v__u913[_v__u914], use_schema);
          this.Picks.Add(_v__u915);
        }
      }
    }
    if (use_schema)
      _v_f_i_e_l_d = "5";
    else
      _v_f_i_e_l_d = "event_picks";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.event_picks = true;
      this.Event_picks = new List<MsgPick>();
      {
        JsonData _v__u916 = _v_a_l_u_e[_v_f_i_e_l_d];
        for ( int _v__u917 = 0; _v__u917 < _v__u916.Count; _v__u917++)
        {
          MsgPick _v__u918 = new MsgPick();
          _v__u918.Read( _v__u916[_v__u917], use_schema);
          this.Event_picks.Add(_v__u918);
        }
      }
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
      // Fields are routed by ID. Fields 1 and 3 must arrive as Struct, and fields 2, 4 and 5 as
      // List; a field with any other type is skipped.
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Struct) {
            this.Lord_simple = new MsgLord();
            this.Lord_simple.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.List) {
            {
              this.Pick_results = new List<MsgPickResult>();
              // The header's Count drives the loop. A count of 0 leaves an empty list that is
              // still marked as set.
              TList _v__u903 = iprot.ReadListBegin();
              for( int _v__u904 = 0; _v__u904 < _v__u903.Count; ++_v__u904)
              {
                MsgPickResult _v__u905;
                _v__u905 = new MsgPickResult();
                _v__u905.Read (iprot);
                this.Pick_results.Add(_v__u905);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // A field 2 of any type other than List is skipped whole, which keeps the reader
            // aligned for the next field.
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.Struct) {
            this.Scene = new MsgScene();
            this.Scene.Read (iprot);
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.List) {
            {
              this.Picks = new List<MsgPick>();
              TList _v__u909 = iprot.ReadListBegin();
              for( int _v__u910 = 0; _v__u910 < _v__u909.Count; ++_v__u910)
              {
                MsgPick _v__u911;
                _v__u911 = new MsgPick();
                _v__u911.Read (iprot);
                this.Picks.Add(_v__u911);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.List) {
            {
              this.Event_picks = new List<MsgPick>();
              TList _v__u912 = iprot.ReadListBegin();
              for( int _v__u913 = 0; _v__u913 < _v__u912.Count; ++_v__u913)
              {
                MsgPick _v__u914;
                _v__u914 = new MsgPick();
                _v__u914.Read (iprot);
                this.Event_picks.Add(_v__u914);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          // IDs above 5 are skipped, so extra fields from the sender do not break the read.
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroSelectResponse");
    oprot.WriteStructBegin(struc);
    // One TField is reused for all five fields; each block sets its name, type and ID before
    // writing its header.
    TField field = new TField();
    if (Lord_simple != null && __isset.lord_simple) {
      field.Name = "lord_simple";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      Lord_simple.Write(oprot);
      oprot.WriteFieldEnd();
    }
    if (Pick_results != null && __isset.pick_results) {
      field.Name = "pick_results";
      field.Type = TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The declared count is taken from the list before iterating, so it must match the number
        // of elements then written.
        oprot.WriteListBegin(new TList(TType.Struct, Pick_results.Count));
        foreach (MsgPickResult _v__u916 in Pick_results)
        {
          _v__u916.Write (oprot);
        }
        oprot.WriteListEnd();
      }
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
    if (Picks != null && __isset.picks) {
      field.Name = "picks";
      field.Type = TType.List;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Picks.Count));
        foreach (MsgPick _v__u918 in Picks)
        {
          _v__u918.Write (oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Event_picks is written as field 5 with the same layout as Picks in field 4.
    if (Event_picks != null && __isset.event_picks) {
      field.Name = "event_picks";
      field.Type = TType.List;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Event_picks.Count));
        foreach (MsgPick _v__u920 in Event_picks)
        {
          _v__u920.Write (oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroSelectResponse(");
    __sb.Append("Lord_simple: ");
    // The lists and Lord_simple go through Append(object), so a null value appends nothing and a
    // non-null list prints through List<T>.ToString. Scene, by contrast, prints "<null>" when
    // absent.
    __sb.Append(Lord_simple);
    __sb.Append(",Pick_results: ");
    __sb.Append(Pick_results);
    __sb.Append(",Scene: ");
    __sb.Append(Scene == null ? "<null>" : Scene.ToString());
    __sb.Append(",Picks: ");
    __sb.Append(Picks);
    __sb.Append(",Event_picks: ");
    __sb.Append(Event_picks);
    __sb.Append(")");
    return __sb.ToString();
  }

}
