/// <summary>
/// City button kinds with E_NONE at 0, followed by eleven buttons numbered 1 to 11.
/// </summary>
public enum eCityButton{
	E_NONE,
	E_DEV,
	E_BOSS,
	E_EXPAND,
	E_VISITOR,
	E_TRAIN,
	E_PRISON,
	E_GUARD,
	E_WALL,
	E_TRAP,
	E_LAB,
	E_BARRACK
}
