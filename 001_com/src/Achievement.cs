/// <summary>
/// A fixed set of five Achievement instances, each holding a level, an id string and a score, with
/// the id also passed to the EnumClass base constructor. Their levels rise from 5 to 100, and all
/// five have a score of 100.
/// </summary>
public class Achievement : EnumClass<Achievement>
{
    public readonly int level;
    public readonly string id;
    public readonly int score;

    Achievement(int level, string id, int score) : base(id)
    {
        this.level = level;
        this.id = id;
        this.score = score;
    }

    public static readonly Achievement ACHIEVE1 = new Achievement(5, "ACHIEVEMENT_ID_1", 100);
    public static readonly Achievement ACHIEVE2 = new Achievement(10, "ACHIEVEMENT_ID_2", 100);
    public static readonly Achievement ACHIEVE3 = new Achievement(30, "ACHIEVEMENT_ID_3", 100);
    public static readonly Achievement ACHIEVE4 = new Achievement(50, "ACHIEVEMENT_ID_4", 100);
    public static readonly Achievement ACHIEVE5 = new Achievement(100, "ACHIEVEMENT_ID_5", 100);
}
