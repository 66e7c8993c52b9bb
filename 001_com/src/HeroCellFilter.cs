/// <summary>
/// Tells for one hero whether its select cell may be picked, and why not.
/// </summary>
public delegate HeroCellStatus HeroCellFilter(MsgHero hero);
