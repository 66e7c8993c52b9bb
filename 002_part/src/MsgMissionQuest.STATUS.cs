// The status of a mission quest as the server writes it in MsgMissionQuestSimple.type_status;
// nested in the generated MsgMissionQuest, which thriftgen cannot do (see quest.thrift).
public partial class MsgMissionQuest
{
  public enum STATUS
  {
    READY,
    INVADER,
    STARTED,
    FINISHED
  }
}
