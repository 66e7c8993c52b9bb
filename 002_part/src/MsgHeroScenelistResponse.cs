/*
 * Carries a list of MsgSceneData entries and converts it to and from a LitJson tree or a Thrift
 * protocol. The Scenes setter raises __isset.scenes, and Write sends the list as field 1 only when
 * that flag is set and the list is non-null. Both readers build a new list and fill it in source
 * order by calling each element's own Read.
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
public class MsgHeroScenelistResponse : TBase
{
  private List<MsgSceneData> _scenes;

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool scenes;
  }

  public MsgHeroScenelistResponse()
  {
  }

  public List<MsgSceneData> Scenes
  {
    get
    {
      return _scenes;
    }
    set
    {
      __isset.scenes = true;
      this._scenes = value;
    }
  }

  public void Read (JsonData _v_a_l_u_e, bool use_schema)
  {
    string _v_f_i_e_l_d = null;
    if (use_schema)
      _v_f_i_e_l_d = "1";
    else
      _v_f_i_e_l_d = "scenes";
    if (_v_a_l_u_e[_v_f_i_e_l_d] != null)
    { 
      this.__isset.scenes = true;
      // A new list replaces any earlier one. An empty JSON array leaves Scenes as an empty list
      // with its flag set, so Write still sends a zero-length list.
      this.Scenes = new List<MsgSceneData>();
      {
        JsonData _v__u907 = _v_a_l_u_e[_v_f_i_e_l_d];
        for ( int _v__u908 = 0; _v__u908 < _v__u907.Count; _v__u908++)
        {
          MsgSceneData _v__u909 = new MsgSceneData();
          _v__u909.Read( _v__u907[_v__u908], use_schema);
          this.Scenes.Add(_v__u909);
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
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.List) {
            {
              this.Scenes = new List<MsgSceneData>();
              // The list header supplies the element count, and each element is read in turn. For
              // example, a count of 3 yields three MsgSceneData objects before ReadListEnd closes
              // the list.
              TList _v__u900 = iprot.ReadListBegin();
              for( int _v__u901 = 0; _v__u901 < _v__u900.Count; ++_v__u901)
              {
                MsgSceneData _v__u902;
                _v__u902 = new MsgSceneData();
                _v__u902.Read (iprot);
                this.Scenes.Add(_v__u902);
              }
              iprot.ReadListEnd();
            }
          } else { 
            // A field 1 that is not a list is skipped, leaving Scenes unchanged.
            TProtocolUtil.Skip (iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip (iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroScenelistResponse");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Scenes != null && __isset.scenes) {
      field.Name = "scenes";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        // The header declares struct elements and the current Count before the items are written,
        // so the list must not change while Write runs.
        oprot.WriteListBegin(new TList(TType.Struct, Scenes.Count));
        foreach (MsgSceneData _v__u904 in Scenes)
        {
          _v__u904.Write (oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroScenelistResponse(");
    __sb.Append("Scenes: ");
    // Append(object) uses the list's own ToString, and a null Scenes adds nothing after the label.
    __sb.Append(Scenes);
    __sb.Append(")");
    return __sb.ToString();
  }

}
