/// <summary>
/// The two states of an ObjSwitch that shows one child or the other: children named TRUE and FALSE.
/// </summary>
public enum BoolType
{
    FALSE,
    TRUE,
}
