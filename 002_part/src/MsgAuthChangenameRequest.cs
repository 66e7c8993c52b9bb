/*
 * In the TTypes namespace, holds a list of episode id strings, a new name string and a list of
 * save data strings, and converts them between a LitJson tree and a Thrift protocol stream with
 * field ids 1, 2 and 3. Setters mark presence in __isset; Write emits each field only when flagged
 * and non-null. Both list fields are rebuilt as fresh lists on every read that finds them, so
 * earlier contents are replaced rather than appended to.
 */
using System;
using System.Text;
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;
using LitJson;

namespace TTypes
{
  [Serializable]
  public class MsgAuthChangenameRequest : TBase
  {
    private List<string> _episode_ids;
    private string _new_name;
    private List<string> _save_datas;

    public MsgAuthChangenameRequest() {
    }

    public List<string> Episode_ids
    {
      get
      {
        return _episode_ids;
      }
      set
      {
        // Assigning a list stores the reference itself, so later changes to the caller's list show
        // up in what Write sends.
        __isset.episode_ids = true;
        this._episode_ids = value;
      }
    }

    public string New_name
    {
      get
      {
        return _new_name;
      }
      set
      {
        __isset.new_name = true;
        this._new_name = value;
      }
    }

    public List<string> Save_datas
    {
      get
      {
        return _save_datas;
      }
      set
      {
        __isset.save_datas = true;
        this._save_datas = value;
      }
    }

    public Isset __isset;
    [Serializable]
    public struct Isset {
      public bool episode_ids;
      public bool new_name;
      public bool save_datas;
    }

    /// <summary>
    /// Keys are "1", "2", "3" with use_schema and the field names otherwise; for instance new_name
    /// is read from "2" or "new_name".
    /// </summary>
    public void Read (JsonData _value, bool use_schema)
    {
      string key_episode_ids = null;
      if (use_schema) {
        key_episode_ids = "1";
      }else {
        key_episode_ids = "episode_ids";
      }
      if (_value[key_episode_ids] != null) {
        this.__isset.episode_ids = true;
        Episode_ids = new List<string>();
        JsonData _list1 = _value[key_episode_ids];
        // Walks the JSON array by index up to its Count, converting each element with LitJson's
        // explicit string conversion; an empty array gives an empty list.
        for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
          string _elem3;
          _elem3 = (string)_list1[_i2];
          Episode_ids.Add(_elem3);
        }
      }
      string key_new_name = null;
      if (use_schema) {
        key_new_name = "2";
      }else {
        key_new_name = "new_name";
      }
      if (_value[key_new_name] != null) {
        this.__isset.new_name = true;
        New_name = (string)_value[key_new_name];
      }
      string key_save_datas = null;
      if (use_schema) {
        key_save_datas = "3";
      }else {
        key_save_datas = "save_datas";
      }
      if (_value[key_save_datas] != null) {
        this.__isset.save_datas = true;
        Save_datas = new List<string>();
        JsonData _list4 = _value[key_save_datas];
        for (int _i5 = 0; _i5 < _list4.Count; _i5++) {
          string _elem6;
          _elem6 = (string)_list4[_i5];
          Save_datas.Add(_elem6);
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
                Episode_ids = new List<string>();
                // The list header gives the element count; exactly that many strings are read
                // before ReadListEnd, so two ids in the header mean two ReadString calls.
                TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  Episode_ids.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              New_name = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Field 3 must arrive as a list; any other wire type is skipped and Save_datas keeps
            // its prior value.
            if (field.Type == TType.List) {
              {
                Save_datas = new List<string>();
                TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  string _elem12;
                  _elem12 = iprot.ReadString();
                  Save_datas.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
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
    /// Fields are written in id order; each list is framed by a header carrying element type String
    /// and its count, then one WriteString per element.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("MsgAuthChangenameRequest");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (Episode_ids != null && __isset.episode_ids) {
        field.Name = "episode_ids";
        field.Type = TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, Episode_ids.Count));
          foreach (string _iter13 in Episode_ids)
          {
            oprot.WriteString(_iter13);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The name field is dropped when null even if flagged, while an empty string is still
      // written.
      if (New_name != null && __isset.new_name) {
        field.Name = "new_name";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(New_name);
        oprot.WriteFieldEnd();
      }
      // A flagged but empty Save_datas is written as a list header with count 0, which the reader
      // turns back into an empty, non-null list.
      if (Save_datas != null && __isset.save_datas) {
        field.Name = "save_datas";
        field.Type = TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new TList(TType.String, Save_datas.Count));
          foreach (string _iter14 in Save_datas)
          {
            oprot.WriteString(_iter14);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("MsgAuthChangenameRequest(");
      __sb.Append("Episode_ids: ");
      __sb.Append(Episode_ids);
      __sb.Append(",New_name: ");
      __sb.Append(New_name);
      __sb.Append(",Save_datas: ");
      __sb.Append(Save_datas);
      __sb.Append(")");
      return __sb.ToString();
    }

  }
}
