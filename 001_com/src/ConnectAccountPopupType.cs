/// <summary>
/// The steps of moving an account between devices or platforms.
/// </summary>
public enum ConnectAccountPopupType
{
    SelectDevice,
    MoveDevice,
    MovePlatform,
    GenCode,
    InputCode
}
