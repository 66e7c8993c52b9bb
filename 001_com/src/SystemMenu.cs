using UnityEngine;

/// <summary>
/// System-level menu actions.
/// </summary>
public static class SystemMenu {
	/// <summary>Closes the application.</summary>
	public static void QuitGame() {
		Application.Quit();
	}
}
