/// <summary>
/// Static test switches: explore-field unlock is off, the robot name is empty, and the tutorial
/// flag comes from TestConfig, defaulting to true.
/// </summary>
public static class TestConf
{
	public static bool UNLOCK_EXPLORE_FIELD { get; private set; }
	public static bool TUTORIAL { get; private set; }
	public static string ROBOT { get; private set; }
	public static float heroSize = 1f;

	static TestConf()
	{
		UNLOCK_EXPLORE_FIELD = false;
		TUTORIAL = TestConfig.GetBool("tutorial", true);
		ROBOT = string.Empty;
	}
}
