/// <summary>
/// Panel lifecycle states; Initial aliases Init at 0, and the rest follow as ShowBegin 1, Showing
/// 2, HideBegin 3 and Hidden 4.
/// </summary>
public enum UIPanelStatus
{
    Init,
    Initial = Init,
    ShowBegin,
    Showing,
    HideBegin,
    Hidden
}
