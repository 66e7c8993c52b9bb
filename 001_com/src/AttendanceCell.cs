/*
 * Binds one attendance day to a grid cell. InitCell takes an AttendanceCellData and fills the
 * reward icon, the count, the name, the day number and the stamp. It then tints the frame and
 * clears the toggle. A click selects the toggle and passes the cell to the newbie popup or the
 * regular attendance popup, chosen by the data's is_newbie flag.
 */
using UnityEngine;

/// <summary>
/// Attendance component.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class AttendanceCell : valvanor.ngui.UIGridCell {
    public valvanor.ngui.TexLoader rewardIcon;
    public UILabel rewardCount;
    public UILabel number;
    public GameObject stamp;
    public UITexture texFrame;
    public AttendanceCellData data;
    public UILabel itemName;

    protected override void InitCell(object val) {
        data = val as AttendanceCellData;
        rewardIcon.SetRewardIcon(data.rwd);
        if (!rewardCount.IsNull()) {
            rewardCount.SetText("x{0:N0}", data.rwd.Value);
        }
        if (!itemName.IsNull()) {
            itemName.SetText(data.rwd.Name);
        }
        stamp.SetActive(data.onStamp);
        // Only regular cells are tinted. Stamped cells turn green. Unstamped cells turn gold only
        // when there is no item-name label; otherwise they keep their current frame color.
        if (!texFrame.IsNull() && !data.is_newbie) {
            if (data.onStamp) {
                texFrame.color = new Color(79/255f, 173/255f, 37/255f);
            } else if (itemName.IsNull()) {
                texFrame.color = new Color(193/255f, 156/255f, 40/255f);
            }
        }
        number.SetNumber(data.number);
        toggle.value      = false;
        // Every cell joins toggle group 23, so selecting one day deselects the others.
        toggle.group      = 23;
    }

    void OnClick() {
        toggle.value = true;
        if (data.is_newbie) {
            GetContainer<NewbieAttendancePopup>().OnCellSelect(this);
        } else {
            GetContainer<AttendancePopup>().OnCellSelect(this);
        }
    }
}

/// <summary>
/// is_big marks the final reward, which NewbieAttendancePopup shows in its separate lastCell
/// instead of the grid.
/// </summary>
public class AttendanceCellData {
    public MsgReward rwd;
    public bool onStamp;
    public int number;
    public bool is_newbie;
    public bool is_big;
}
