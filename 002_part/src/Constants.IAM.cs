public partial class Constants {
  /// <summary>
  /// In-app message checks: how many seconds a screen keeps checking for offers (the maxTime of
  /// CityScene.CheckIAM, 3600 on every screen that names it as a number).
  /// </summary>
  public enum IAM {
    Inventory = 3600
  }
}
