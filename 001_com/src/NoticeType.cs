/// <summary>
/// The layouts of the notice popup.
/// </summary>
public enum NoticeType
{
    Text,
    Title,
    Reward,
    RewardGain,
    Select,
    Attendance
}
