/// <summary>
/// What the completion popup reports as done.
/// </summary>
public enum CompleteType
{
    Gain,
    Reward,
    RewardGain,
    UseItem,
    Develop,
    Research,
    Train,
    Troop,
    Skill,
    Mission,
    Fame,
    Gem,
    Stamp,
    EquipEnchant,
    EquipEvolve,
    EquipGem,
    EquipRefinement,
    VillainUpgrade
}
