/*
 * Holds one comment entry with six fields (text, id, best flag, like count, level and name) and
 * converts it between a LitJson tree, a Thrift protocol stream and a debug string. Setters raise
 * per-field flags in __isset, and Write uses those flags to decide which fields to emit. Both
 * readers assign through the setters. MsgHeroCommentResponse builds its comment list from
 * instances of this type.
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
public class MsgHeroComment : TBase
{
  private string _comment;
  private string _comment_id;
  /// <summary>
  /// A false that was never set and one set on purpose look the same here; only __isset.is_best
  /// tells them apart when writing.
  /// </summary>
  private bool _is_best;
  private int _like_count;
  private int _lord_lv;
  private string _lord_name;

  public MsgHeroComment() {
  }

  public string Comment
  {
    get
    {
      return _comment;
    }
    set
    {
      __isset.comment = true;
      this._comment = value;
    }
  }

  public string Comment_id
  {
    get
    {
      return _comment_id;
    }
    set
    {
      __isset.comment_id = true;
      this._comment_id = value;
    }
  }

  public bool Is_best
  {
    get
    {
      return _is_best;
    }
    set
    {
      __isset.is_best = true;
      this._is_best = value;
    }
  }

  public int Like_count
  {
    get
    {
      return _like_count;
    }
    set
    {
      __isset.like_count = true;
      this._like_count = value;
    }
  }

  public int Lord_lv
  {
    get
    {
      return _lord_lv;
    }
    set
    {
      __isset.lord_lv = true;
      this._lord_lv = value;
    }
  }

  public string Lord_name
  {
    get
    {
      return _lord_name;
    }
    set
    {
      __isset.lord_name = true;
      this._lord_name = value;
    }
  }

  /// <summary>
  /// The flags start false and are only ever raised, either by the setters or by the readers.
  /// </summary>
  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool comment;
    public bool comment_id;
    public bool is_best;
    public bool like_count;
    public bool lord_lv;
    public bool lord_name;
  }

  /// <summary>
  /// With use_schema true the keys are "1" to "6" by field id, so Is_best is read from "3";
  /// otherwise the field names are used. A key that yields null leaves its field untouched.
  /// </summary>
  public void Read (JsonData _value, bool use_schema)
  {
    string key_comment = null;
    if (use_schema) {
      key_comment = "1";
    }else {
      key_comment = "comment";
    }
    if (_value[key_comment] != null) {
      this.__isset.comment = true;
      Comment = (string)_value[key_comment];
    }
    string key_comment_id = null;
    if (use_schema) {
      key_comment_id = "2";
    }else {
      key_comment_id = "comment_id";
    }
    if (_value[key_comment_id] != null) {
      this.__isset.comment_id = true;
      Comment_id = (string)_value[key_comment_id];
    }
    string key_is_best = null;
    if (use_schema) {
      key_is_best = "3";
    }else {
      key_is_best = "is_best";
    }
    if (_value[key_is_best] != null) {
      this.__isset.is_best = true;
      // The explicit conversion needs a JSON boolean here, just as Like_count and Lord_lv need
      // JSON ints.
      Is_best = (bool)_value[key_is_best];
    }
    string key_like_count = null;
    if (use_schema) {
      key_like_count = "4";
    }else {
      key_like_count = "like_count";
    }
    if (_value[key_like_count] != null) {
      this.__isset.like_count = true;
      Like_count = (int)_value[key_like_count];
    }
    string key_lord_lv = null;
    if (use_schema) {
      key_lord_lv = "5";
    }else {
      key_lord_lv = "lord_lv";
    }
    if (_value[key_lord_lv] != null) {
      this.__isset.lord_lv = true;
      Lord_lv = (int)_value[key_lord_lv];
    }
    string key_lord_name = null;
    if (use_schema) {
      key_lord_name = "6";
    }else {
      key_lord_name = "lord_name";
    }
    if (_value[key_lord_name] != null) {
      this.__isset.lord_name = true;
      Lord_name = (string)_value[key_lord_name];
    }
  }

  /// <summary>
  /// Reads ids 1 to 6 when their wire type matches and skips everything else, so unknown or
  /// mistyped fields do not derail the stream.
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
          if (field.Type == TType.String) {
            Comment = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.String) {
            Comment_id = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          // Field 3 is accepted only with the Bool wire type; if it arrives with any other type it
          // is skipped and Is_best keeps its current value.
          if (field.Type == TType.Bool) {
            Is_best = iprot.ReadBool();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.I32) {
            Like_count = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I32) {
            Lord_lv = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            Lord_name = iprot.ReadString();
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
  /// Emits flagged fields in id order. Strings also need a non-null value, while the bool and the
  /// ints go out on the flag alone, so an explicit Is_best = false is still written.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("MsgHeroComment");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (Comment != null && __isset.comment) {
      field.Name = "comment";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Comment);
      oprot.WriteFieldEnd();
    }
    if (Comment_id != null && __isset.comment_id) {
      field.Name = "comment_id";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Comment_id);
      oprot.WriteFieldEnd();
    }
    if (__isset.is_best) {
      field.Name = "is_best";
      field.Type = TType.Bool;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(Is_best);
      oprot.WriteFieldEnd();
    }
    if (__isset.like_count) {
      field.Name = "like_count";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Like_count);
      oprot.WriteFieldEnd();
    }
    if (__isset.lord_lv) {
      field.Name = "lord_lv";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Lord_lv);
      oprot.WriteFieldEnd();
    }
    if (Lord_name != null && __isset.lord_name) {
      field.Name = "lord_name";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(Lord_name);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints every field whatever its flag; a null Comment or Lord_name shows as nothing after its
  /// label.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("MsgHeroComment(");
    __sb.Append("Comment: ");
    __sb.Append(Comment);
    __sb.Append(",Comment_id: ");
    __sb.Append(Comment_id);
    __sb.Append(",Is_best: ");
    __sb.Append(Is_best);
    __sb.Append(",Like_count: ");
    __sb.Append(Like_count);
    __sb.Append(",Lord_lv: ");
    __sb.Append(Lord_lv);
    __sb.Append(",Lord_name: ");
    __sb.Append(Lord_name);
    __sb.Append(")");
    return __sb.ToString();
  }

}
