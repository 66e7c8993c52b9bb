/// <summary>
/// The reward kinds that the code names, as the messages' Type_reward strings.
/// </summary>
public static class RewardType
{
    public const string GOLD = "GOLD";
    public const string FOOD = "FOOD";
}
