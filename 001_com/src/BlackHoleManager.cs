/*
 * Drives the explore screen's black-hole mode. Init binds a field id and black-hole message, puts
 * the widgets into black-hole layout and subscribes to "spawn.changed". Each such event calls
 * SpawnCleared, which tweens the progress bar toward Pioneer_point / Pioneer_point_max. Once that
 * tween stops on a fully explored field, ActivateFeverEffect switches to fever visuals and asks
 * the server to clear the spawn. EnterBlackHole and Clear chain their transitions through
 * animation callbacks and swap the widgets while the screen is faded out. fieldId is the key for
 * every GetField lookup, so it must be set before SpawnCleared runs.
 */
using UnityEngine;
using System;
using DaikonForge.Tween;

public class BlackHoleManager : MonoBehaviour {
  public UITexture bhTexture;
  public Animation shipAnim;
  public Animation bhAnim;
  public AnimationClip appearClip;
  public AnimationClip shrinkClip;
  public AnimationClip billowClip;
  public PassBackgroundParallax feverParallax;
  public GameObject exploreBar;
  public GameObject exploreParallax;
  public UIProgressBar blackholeBar;
  public GameObject idleObj;
  public GameObject feverObj;
  public UILabel roomName;
  public UILabel remainWaveCount;
  public GameObject bgEffect;
  public ExploreBanner exploreBanner;
  public Animation fadeAnim;
  public SpawnManager spawnMgr;
  public SpawnReward spawnRwd;
  public Spotlight spotlight;
  MsgBlackHole blackhole;
  string fieldId;
  /// <summary>
  /// Bar animation currently in flight; kept so that a newer progress value can stop it before
  /// starting its own tween.
  /// </summary>
  DaikonForge.Tween.Tween<float> progressTween;
  /// <summary>
  /// True while the one allowed retry of the clear request is pending; reset on success and after a
  /// second failure so the next fever activation starts fresh.
  /// </summary>
  bool clearRetried;

  public void Init(string fieldId, MsgBlackHole blackhole) {
    this.fieldId = fieldId;
    this.blackhole = blackhole;
    Init();
  }

  void OnDisable() {
    EventComponent.DeregisterListener("spawn.changed", SpawnCleared);
  }

  void Init() {
    bhTexture.SetActiveEx(false);
    exploreBar.SetActiveEx(false);
    exploreParallax.SetActiveEx(false);
    blackholeBar.SetActiveEx(true);
    // Called directly with no payload so the bar and remaining-wave count match the current field
    // at once, before any event fires.
    SpawnCleared(null);
    roomName.SetText(blackhole.Name);
    remainWaveCount.SetNumber(blackhole.Round_remains);
    var field = GetField();
    // The appearance animation only plays when the field has no enemy present.
    if(field != null 
        && field.IsEnemyNull()) {
      PlayShipAnim("battleship_appearance");
    }
    bgEffect.SetActiveEx(true);
    // Paired with the deregistrations in OnDisable, Clear and SpawnCleared.
    EventComponent.RegisterListener("spawn.changed", SpawnCleared);
  }

  public void Clear() {
    blackhole = null;
    fieldId = null;
    // Order: the hole appears, shrinks, then billows while the ship thrusts. The explore layout is
    // swapped in only after "fadeout" ends, so the change is hidden, and spawns refresh after
    // "fadein".
    OpenBlackHole(() => {
      bhAnim.PlayEx(shrinkClip, (clip) => {
        bhAnim.PlayEx(billowClip);
        PlayShipAnim("ship_thrust");
        fadeAnim.SetActiveEx(true);
        fadeAnim.PlayEx("fadeout", (clipName) => {
          blackholeBar.SetValue(0);
          blackholeBar.SetActiveEx(false);
          exploreBar.SetActiveEx(true);
          spawnRwd.MoveShip();
          exploreParallax.SetActiveEx(true);
          feverParallax.Clear();
          feverParallax.SetActiveEx(false);
          feverObj.SetActiveEx(false);
          bgEffect.SetActiveEx(false);
          idleObj.SetActiveEx(true);
          // Stops the hole animation and hides its texture while the screen is dark.
          CloseBlackHole();
          PlayShipAnim("battleship_appearance");
          fadeAnim.PlayEx("fadein", (clip2) => {
            spawnMgr.RefreshSpawnList();
            fadeAnim.SetActiveEx(false);
          });
          exploreBanner.bannerSwitch.Set(SpawnBannerState.IDLE);
        });
      });
    });
    // Runs at once, before any of the animations above finish, so spawn events during the exit
    // sequence no longer reach SpawnCleared.
    EventComponent.DeregisterListener("spawn.changed", SpawnCleared);
  }
  void OnDiable() {
    EventComponent.DeregisterListener("spawn.changed", SpawnCleared);
  }
  /// <summary>
  /// Shows the hole texture and plays appearClip; the callback runs when the clip ends.
  /// </summary>
  public void OpenBlackHole(Action callback = null) {
    bhTexture.SetActiveEx(true);
    bhAnim.PlayEx(appearClip, (clipName) => {
      callback.Call();
    });
  }

  /// <summary>
  /// Uses the same shrink, billow and fadeout sequence as Clear, but re-runs Init with the new
  /// field and black hole while faded out, which also re-registers the spawn listener.
  /// </summary>
  public void EnterBlackHole(string fieldId, MsgBlackHole blackhole) {
    bhAnim.PlayEx(shrinkClip, (clip) => {
      bhAnim.PlayEx(billowClip);
      PlayShipAnim("ship_thrust");
      fadeAnim.SetActiveEx(true);
      fadeAnim.PlayEx("fadeout", (clipName) => {
        Init(fieldId, blackhole);
        fadeAnim.PlayEx("fadein", (clip2) => {
          spawnMgr.RefreshSpawnList();
          fadeAnim.SetActiveEx(false);
        });
        exploreBanner.bannerSwitch.Set(SpawnBannerState.IDLE);
      });
    });
  }

  public void CloseBlackHole() {
    bhAnim.Stop();
    bhTexture.SetActiveEx(false);
  }

  /// <summary>
  /// Ignores the event payload and re-reads the field; does nothing when the field has no black
  /// hole.
  /// </summary>
  void SpawnCleared(object spawns) {
    var field = GetField();
    var bh = field.Black_hole;
    if (bh != null) {
      remainWaveCount.SetNumber(bh.Round_remains);
      // Stops a running tween so two tweens never write the bar at once; the new one starts from
      // wherever the bar was left.
      if (progressTween != null && progressTween.State != TweenState.Stopped) {
        progressTween.Stop();
        progressTween = null;
      }
      var config = ExploreSceneConfig.Instance.progressConfig;
      // Example: 30 of 120 points gives 0.25; 120 of 120 gives 1.0.
      var value = (float)field.Pioneer_point / (float)field.Pioneer_point_max;
      // At full progress the listener is dropped, so later spawn changes don't restart the tween
      // or send the clear request again.
      if (value >= 1.0f) {
        EventComponent.DeregisterListener("spawn.changed", SpawnCleared);
      }
      progressTween = new Tween<float>()
            .SetDuration(config.animDuration)
            .SetEasing(TweenEasingFunctions.GetFunction(config.easeType))
            .SetStartValue(blackholeBar.value)
            .SetEndValue(value)
            .OnExecute(f=> {
        blackholeBar.value = f;
      });

      // field is the one read at the start of this call; fever starts only after the bar has
      // finished animating.
      progressTween.OnStopped(t => {
        if (field.IsFullyExplored()) {
          ActivateFeverEffect();
        }
      });
      progressTween.Play();
    }
  }

  /// <summary>
  /// The visuals switch only once, but the clear request is always sent; on error it calls this
  /// method again once.
  /// </summary>
  void ActivateFeverEffect() {
    // Whether the fever parallax is active serves as the "already in fever" flag.
    if (!feverParallax.gameObject.activeSelf) {    
      feverParallax.SetActiveEx(true);
      var config = ExploreSceneConfig.Instance.blackholeBgPassConfig;
      feverParallax.Play();
      feverParallax.SetSpeed(config.speed);
      feverObj.SetActiveEx(true);
      idleObj.SetActiveEx(false);
    }
    // On success the banner state is recomputed, and the spawn list is reloaded only when the
    // banner ends in its idle state.
    Net.Instance.ClearExploreSpawn(fieldId, null, null, res => {
      clearRetried = false;
      exploreBanner.RefreshBannerState();
      if (exploreBanner.IsIdleState()) {
        spawnMgr.RefreshSpawnList();
      }
    }, (c, m, mc) => {
      // The first failure sets the flag and calls ActivateFeverEffect again; a second failure
      // clears the flag and stops.
      if (!clearRetried) {
        clearRetried = true;
        ActivateFeverEffect();
      } else {
        clearRetried = false;
      }
    });
  }

  MsgField GetField() {
    return Net.Instance.GetField(fieldId).Field;
  }

  /// <summary>
  /// Returns false after Clear, which nulls fieldId.
  /// </summary>
  public bool IsInit() {
    return fieldId.IsNotEmpty();
  }
  void PlayShipAnim(string clipName, System.Action<string> callback = null) {
    // Returns without restarting when this exact clip is already playing, so repeated calls don't
    // reset the animation.
    if(shipAnim.isPlaying && shipAnim.IsPlaying(clipName)) {
        return;
    }
    // Rewind and Sample put the ship back at the clip's start pose before the new clip plays.
    shipAnim.Rewind();
    shipAnim.Sample();
    shipAnim.PlayEx(clipName, (clip) => {
      if(callback != null) {
        callback.Call<string>(clipName);
      }
    });
  }
}
