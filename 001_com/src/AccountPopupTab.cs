/// <summary>
/// The tabs the account popup opens on; the name is the tab's object name.
/// </summary>
public enum AccountPopupTab
{
    resource_tab,
    morale_tab
}
