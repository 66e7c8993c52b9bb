/*
 * Two prefab hide modes, Open and Closed, valued 0 and 1.
 */
namespace PrefabEvolution {
	public enum PrefabHideMode
	{
		Open,
		Closed,
	}
}
