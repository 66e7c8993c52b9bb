/// <summary>
/// How a battle effect is made for several targets: one for each.
/// </summary>
public enum EffectGenType
{
    each
}
