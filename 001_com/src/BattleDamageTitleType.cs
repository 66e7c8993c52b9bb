/// <summary>
/// The title states of the battle damage view's ObjSwitch.
/// </summary>
public enum BattleDamageTitleType
{
    None,
    Notice,
    Damage,
    Success,
    Fail,
}
