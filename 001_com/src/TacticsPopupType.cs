/// <summary>
/// Tactics popup variants General, Maze, Conquest and WorldBoss, with General as 0.
/// </summary>
public enum TacticsPopupType
{
	General,
	Maze,
	Conquest,
	WorldBoss
}
