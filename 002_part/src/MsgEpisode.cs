/*
 * Holds a list of MsgChapter entries plus two strings, id and save_data, and converts them to and
 * from JSON and a Thrift protocol. Setters flag each field in __isset, and Write sends a field
 * only when it is non-null and flagged. Both Read methods rebuild Chapters from scratch and hand
 * each element to MsgChapter's own Read with the same encoding, so chapter content follows that
 * type's rules. Fields missing from the input leave the current values alone.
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
public class MsgEpisode : TBase
{
  private List<MsgChapter> _chapters;
  private string _id;
  private string _save_data;

  public MsgEpisode() {
  }

  public List<MsgChapter> Chapters
  {
    get
    {
      return _chapters;
    }
    set
    {
      __isset.chapters = true;
      this._chapters = value;
    }
  }

  public string Id
  {
    get
    {
      return _id;
    }
    set
    {
      __isset.id = true;
      this._id = value;
    }
  }

  public string Save_data
  {
    get
    {
      return _save_data;
    }
    set
    {
      __isset.save_data = true;
      this._save_data = value;
    }
  }

  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool chapters;
    public bool id;
    public bool save_data;
  }

  /// <summary>
  /// use_schema switches the keys between "1" to "3" and the field names; Chapters uses "1" or
  /// "chapters".
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_chapters = null;
    if (use_schema) {
      key_chapters = "1";
    }else {
      key_chapters = "chapters";
    }
    if (_value[key_chapters] != null) {
      this.__isset.chapters = true;
      // The list is replaced, so reading twice does not accumulate chapters. A JSON array of two
      // elements yields exactly two MsgChapter objects, in the same order.
      Chapters = new List<MsgChapter>();
      JsonData _list1 = _value[key_chapters];
      for (int _i2 = 0; _i2 < _list1.Count; _i2++) {
        MsgChapter _elem3;
        _elem3 = new MsgChapter();
        _elem3.Read(_list1[_i2], use_schema);
        Chapters.Add(_elem3);
      }
    }
    string key_id = null;
    if (use_schema) {
      key_id = "2";
    }else {
      key_id = "id";
    }
    if (_value[key_id] != null) {
      this.__isset.id = true;
      Id = (string)_value[key_id];
    }
    string key_save_data = null;
    if (use_schema) {
      key_save_data = "3";
    }else {
      key_save_data = "save_data";
    }
    if (_value[key_save_data] != null) {
      this.__isset.save_data = true;
      Save_data = (string)_value[key_save_data];
    }
  }

  /// <summary>
  /// Field order on the wire does not matter, since each field is matched by id in the switch. A
  /// repeated id overwrites the earlier value, and a repeated list field replaces the previous
  /// list.
  /// </summary>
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
              Chapters = new List<MsgChapter>();
              // The header's count bounds the loop. ReadListEnd must be called after the last
              // element to keep the protocol state consistent.
              TList _list4 = iprot.ReadListBegin();
              for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
              {
                MsgChapter _elem6;
                _elem6 = new MsgChapter();
                _elem6.Read(iprot);
                Chapters.Add(_elem6);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            Save_data = iprot.ReadString();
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
  /// Chapters is written first, as field 1: a list of structs whose count is taken from the list at
  /// write time. An empty but flagged list is still written, with count 0.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgEpisode");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Chapters != null && __isset.chapters) {
      field.Name = "chapters";
      field.Type = TType.List;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteListBegin(new TList(TType.Struct, Chapters.Count));
        foreach (MsgChapter _iter7 in Chapters)
        {
          _iter7.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    // Id is skipped when null even if its flag is set, for example after Id = null was assigned.
    if (Id != null && __isset.id) {
      field.Name = "id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Id);
      oprot.WriteFieldEnd();
    }
    if (Save_data != null && __isset.save_data) {
      field.Name = "save_data";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Save_data);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Chapters prints through List's ToString, which shows the type name, not the chapter contents.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgEpisode(");
    __sb.Append("Chapters: ");
    __sb.Append(Chapters);
    __sb.Append(",Id: ");
    __sb.Append(Id);
    __sb.Append(",Save_data: ");
    __sb.Append(Save_data);
    __sb.Append(")");
    return __sb.ToString();
  }

}
