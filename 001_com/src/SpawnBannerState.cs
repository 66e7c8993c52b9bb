/// <summary>
/// Ordinals are implicit, so new states belong at the end.
/// </summary>
public enum SpawnBannerState
{
	CLEAR,
	BATTLE,
	BOSS,			// 포탈 5태그에 포탈이 없는 스텔스 보스(냉동 경보).
	IDLE,
	TRAMP,
	WORM_HOLE,		// 웜홀.
	SHIP,			// 실버라인.
	RESCUE,			// 구출(첫 번째 구출 0605.)
	BLACK_HOLE,		// 웜홀 탐색
	RESCUE_EVENT,		// 두 번째 이후 구출(첫 번째 이후 구출 0606.)
	SCOUT
}
