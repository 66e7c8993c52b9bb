/*
 * Popup that shows what entering a black hole costs: GetContents takes the MsgBlackHole seed, and
 * SetContents draws its cost icon and amount. Both buttons only close it.
 */
using UnityEngine;
using System;
using valvanor.ngui;
using com.evlalix.network;

public class BlackHolePopup : PopupBase {
  public const string ENTER_BUTTON = "enter_btn";
  public const string STAY_BUTTON = "stay_btn";


  public UILabel costValue;
  public valvanor.ngui.TexLoader costIcon;
  MsgBlackHole blackHole;

  protected override void PreOpen() {
  }
  protected override void PreClose() {
  }
  protected override void PostOpen() {
  }
  protected override void PostClose() {
  }
  
  protected override void OnFocusImpl(bool focus, object triggerObj) {
  }
  
  protected override void SetContentsLazy() {
  }
  /// <summary>
  /// Enter and stay both just close the popup; any different handling lies with whoever opened it.
  /// </summary>
  protected override void Init(UIWindow window) {
    window.AddCallback(ENTER_BUTTON, Close);
    window.AddCallback(STAY_BUTTON, Close);
  }

  protected override void GetContents(object seed, System.Action callback) {
    blackHole = seed as MsgBlackHole;
    callback.Call();
  }
  protected override void SetContents() {
    costIcon.SetCostIcon(blackHole.Cost);
    // Shows the needed count as a negative, e.g. Need_count 3 gives "-3".
    costValue.SetText("-{0}", blackHole.Cost.Need_count);
  }

  /// <summary>
  /// Passes data through PopupManager as the seed that GetContents later reads.
  /// </summary>
  public static void Open(object data, Action<BlackHolePopup> callback = null) {
    PopupManager.Open<BlackHolePopup>(data, callback);
  }
}
