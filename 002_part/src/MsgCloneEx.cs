using System.Reflection;

/// <summary>
/// Shallow copies of the messages that callers clone (lord, hero, reward). Generated classes of
/// this folder carry no Clone, so the copy is object.MemberwiseClone: the Isset flags are copied
/// by value, lists and nested messages are shared.
/// </summary>
public static class MsgCloneEx
{
  static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

  public static object Clone(this MsgLord msg) {
    return memberwiseClone.Invoke(msg, null);
  }

  public static object Clone(this MsgHero msg) {
    return memberwiseClone.Invoke(msg, null);
  }

  public static object Clone(this MsgReward msg) {
    return memberwiseClone.Invoke(msg, null);
  }
}
