/*
 * Holds a grade string paired with an integer bonus and converts it to and from LitJson data and a
 * Thrift protocol stream. Property setters record each assignment in __isset, and Write emits only
 * the fields marked there, with Grade also required to be non-null.
 */
using System;

[Serializable]
public class MsgPilBonusTable : Thrift.Protocol.TBase, System.ICloneable
{
    private string _grade;
    private int _bonus;

    public string Grade
    {
      get
      {
        return _grade;
      }
      set
      {
        __isset.grade = true;
        this._grade = value;
      }
    }

    public int Bonus
    {
      get
      {
        return _bonus;
      }
      set
      {
        __isset.bonus = true;
        this._bonus = value;
      }
    }

    /// <summary>
    /// Tracks which of the two fields has been assigned; the setters and both Read methods set it,
    /// and Write reads it.
    /// </summary>
    public Isset __isset;
    [Serializable]
    public struct Isset
    {
      public bool grade;
      public bool bonus;
    }

    /// <summary>
    /// Keys are "1" and "2" in schema mode, matching the Thrift field IDs, and "grade" and "bonus"
    /// otherwise; a null entry leaves that field and its flag untouched.
    /// </summary>
    public void Read(LitJson.JsonData json, bool use_schema)
    {
      string gradeKey = null;
      if (use_schema)
      {
        gradeKey = "1";
      }
      else
      {
        gradeKey = "grade";
      }
      if (null != json[gradeKey])
      {
        __isset.grade = true;
        Grade = (string)json[gradeKey];
      }
      string bonusKey = null;
      if (use_schema)
      {
        bonusKey = "2";
      }
      else
      {
        bonusKey = "bonus";
      }
      if (null != json[bonusKey])
      {
        __isset.bonus = true;
        Bonus = (int)json[bonusKey];
      }
    }

    /// <summary>
    /// Loops over field headers until Stop, accepting ID 1 only as a String and ID 2 only as an
    /// I32, and skips anything else so later fields still parse.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Grade = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Bonus = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("MsgPilBonusTable");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A null Grade is left out even when its flag is set, so a reader sees the field as absent,
      // not empty.
      if (Grade != null && __isset.grade) {
        field.Name = "grade";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Grade);
        oprot.WriteFieldEnd();
      }
      if (__isset.bonus) {
        field.Name = "bonus";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Bonus);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// StringBuilder.Append with a null string appends nothing, so a new instance prints as
    /// MsgPilBonusTable(Grade: ,Bonus: 0).
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("MsgPilBonusTable(");
      __sb.Append("Grade: ");
      __sb.Append(Grade);
      __sb.Append(",Bonus: ");
      __sb.Append(Bonus);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Shallow copy; strings are immutable, so assigning Grade on the copy does not affect the
    /// original.
    /// </summary>
    public object Clone()
    {
      return this.MemberwiseClone();
    }
  }
