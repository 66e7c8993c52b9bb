/*
 * Holds inspector-tuned timing, scale, color and camera values for battle presentation as a scene
 * singleton. BattleScene.Init overwrites skillMaxFocusFov and skillMinFocusFov on screens narrower
 * than about 4:3, so the values here hold only on wider screens.
 */
using UnityEngine;
using com.evlalix.network;
using DaikonForge.Tween;
using com.evlalix.fsm;

public class BattleSceneConfig : SingletonBehaviour<BattleSceneConfig> {
    public float totalAttackDelay;

    // show skill damage
    public float skillScale = 1.2f;
    [Range(0.03f, 10)]
    public float skillScaleDuration = 1;

    // board
    public float showUpSpeed = 10;
    public float showUpDelay = 0.3f;

    // damaged effect
    public Color attackedColor = Color.red;
    public float attackedColorDuration = 1;

    // disappear
    public float disappearDuration = 2;

    public float minShadowAlpha = 0.2f;
    public float minShadowScale = 0.5f;
    public Vector3 hpBarOffset = new Vector3(0, 90);

    // skill focus
    public float skillPlaySpeed = 0.4f;
    public EasingType skillFocusEaseType = EasingType.EaseInOutExpo;
    public float skillFocusDuration = 0.5f;
    /// <summary>
    /// The focus range is kept 9 wide by BattleScene when it rewrites these two values.
    /// </summary>
    public float skillMinFocusFov = 45;
    public float skillMaxFocusFov = 58;
    public float skillFocusDeltaY = 0.2f;

    [Range(1f, 5f)]
    public float duelSpeed = 2;

    // concurrent attack - 다중공격시 간격과 최대 공격수
    [Range(0f, 5f)]
    public float concurrentAttackDelay = 3;
    /// <summary>
    /// The range attribute limits the inspector value to 1 through 5 attacks.
    /// </summary>
    [Range(1f, 5f)]
    public int concurrentAttack = 2;

    protected override void AwakeImpl() {
    }

    protected override void OnDestroyImpl() {
    }
}
