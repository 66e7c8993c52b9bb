/*
 * Starts a timer that loads the "download" scene after START_TIMEOUT seconds (0.1), then
 * initializes the crash-log bridge. Both steps happen in Init, which takes the ButtonHandler that
 * RequireComponent makes sure is present. Button and focus input are ignored.
 */
using UnityEngine;
using input.ex;
using valvanor.util;
using UnityEngine.CrashLog;

[RequireComponent(typeof(ButtonHandler))]
public class SplashScene : SceneBase {
  public const float START_TIMEOUT = 0.1f;
  private TimerControl timer;
  
  protected override void OnEnableImpl() {
  }
  protected override void OnDisableImpl() {
  }
  protected override void Init(ButtonHandler buttonHandler) {
    timer = TimerControl.CreateTimer(gameObject, NextScene, START_TIMEOUT, false);
    timer.Begin();
    InitLibs();
  }
  
  void InitLibs() {
    UnityCloudBridge.Init(string.Empty);
  }
  
  void NextScene() {
    Application.LoadLevel("download");
  }
  
  protected override void OnButtonImpl(KeyCode button, ButtonState state) {}
  protected override void OnFocusImpl(bool focus, object triggerObj) {}
}
