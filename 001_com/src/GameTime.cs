/*
 * Keeps four speed factors and sets Unity's Time.timeScale to their product after each change,
 * e.g. battle 2 and skill 0.5 give 1; Reset sets all back to 1.
 */
using UnityEngine;

public static class GameTime
{
	static float gameSpeed = 1f;
	static float battleSpeed = 1f;
	static float skillSpeed = 1f;
	static float optionalSpeed = 1f;

	public static void Reset()
	{	
		gameSpeed = 1f;
		battleSpeed = 1f;
		skillSpeed = 1f;
		optionalSpeed = 1f;
		SetGameSpeed();
	}

	public static void SetGameSpeed(float speed)
	{
		gameSpeed = speed;
		SetGameSpeed ();
	}
	
	/// <summary>
	/// Returns only the game factor, not the combined scale.
	/// </summary>
	public static float GetGameSpeed()
	{
		return gameSpeed;
	}

	public static void SetBattleSpeed(float speed)
	{
		battleSpeed = speed;
		SetGameSpeed ();
	}
	
	public static void SetSkillSpeed(float speed)
	{
		skillSpeed = speed;
		SetGameSpeed ();
	}

	public static void SetOptionalSpeed(float speed)
	{
		optionalSpeed = speed;
		SetGameSpeed ();
	}

	static void SetGameSpeed ()
	{
		Time.timeScale = gameSpeed * battleSpeed * skillSpeed * optionalSpeed;
	}
}
