/// <summary>
/// The orientation when show a universal web view.
/// </summary>
public enum UniWebViewOrientation {
  /// <summary>
  /// Only for portrait.
  /// </summary>
  Portrait,
  /// <summary>
  /// Only for landscape.
  /// </summary>
  LandScape
}
