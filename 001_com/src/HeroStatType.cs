
/// <summary>
/// Defines a fixed set of hero stats, each pairing a string id with a display name looked up
/// through Message.Get.
/// </summary>
public class HeroStatType : EnumClass<HeroStatType>
{
    private HeroStatType(string id, string name)
        : base(id, name)
    {
    }

    public static readonly HeroStatType POW = new HeroStatType("POW", Message.Get("1407"));
    public static readonly HeroStatType INT = new HeroStatType("INT", Message.Get("1409"));
    /// <summary>
    /// This entry's id is "LDS", not "VIT", so any lookup by id has to use "LDS".
    /// </summary>
    public static readonly HeroStatType VIT = new HeroStatType("LDS", Message.Get("1408"));
}
