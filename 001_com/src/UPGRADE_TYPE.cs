/// <summary>
/// Upgrade kinds numbered 0 to 3; NONE aliases UPGRADE_NONE, so both equal 0.
/// </summary>
public enum UPGRADE_TYPE 
{
	UPGRADE_NONE,
	UPGRADE_ENCHANT,
	UPGRADE_EVOLVE,
	UPGRADE_REFIBEMENT,
	NONE = UPGRADE_NONE,
};
