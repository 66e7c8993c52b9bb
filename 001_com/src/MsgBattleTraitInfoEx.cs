/// <summary>
/// Mana as a fraction of the trait's maximum, e.g. 30 of 120 gives 0.25; a null trait or zero
/// maximum gives 0.
/// </summary>
public static class MsgBattleTraitInfoEx {
    public static float GetMana(this MsgBattleTraitInfo trait) {
        if (trait != null && trait.Mana_max > 0) return (float)trait.Mana / (float)trait.Mana_max;
        return 0.0f;
    }
}
