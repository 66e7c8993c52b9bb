/*
 * Keeps a shadow widget under a hero, even in edit mode. It follows the body bone sideways and the
 * root bone up and down, and it shrinks and fades as the body rises. Nothing moves until
 * SetSyncTarget supplies a body bone, and Die fades the shadow out and then disables it.
 */
using UnityEngine;

[ExecuteInEditMode]
public class BattleHeroShadow : MonoBehaviour {
    public UIWidget shadow;
    Transform rootBone; // root bone
    Transform bodyBone; // body bone
    Transform trans;
    float deltaX;
    float deltaY;
    float y;
    
    /// <summary>
    /// Records the offsets at call time: deltaX from the body bone's x and deltaY from the root's
    /// y. Update keeps these gaps fixed. With a null body bone nothing is recorded and Update does
    /// nothing.
    /// </summary>
    public void SetSyncTarget(Transform rootTransform, Transform bodyBone) {
        trans = transform;
        rootBone = rootTransform;
        this.bodyBone  = bodyBone;
        if (bodyBone != null) {
            Vector3 pos = trans.position;
            deltaX = pos.x - bodyBone.position.x;
            deltaY = pos.y - rootTransform.position.y;
            y = trans.position.y;
        }
    }
    
    void Update() {
        if (bodyBone != null) {
            Vector3 pos = trans.position; 
            Vector3 bodyPos = bodyBone.position;
            // The body's height above the shadow is measured in the parent's local space, so the
            // 30 and 150 bounds below are in parent units.
            Vector3 delta = transform.parent.InverseTransformVector(bodyPos - pos);
            // Uses the height between 30 and 150 with MathUtil.Interpolate to set scale and alpha,
            // between 1 and the configured minimum values.
            float scale = MathUtil.Interpolate(delta.y, 30, 150, 1, SingletonBehaviour<BattleSceneConfig>.Instance.minShadowScale);
            float alpha = MathUtil.Interpolate(delta.y, 30, 150, 1, SingletonBehaviour<BattleSceneConfig>.Instance.minShadowAlpha);
            pos.x = bodyPos.x + deltaX;
            pos.y = rootBone.position.y + deltaY;
            trans.position = pos;
            trans.localScale = new Vector3(scale, scale, scale);
            shadow.alpha = alpha;
        }
    }
    
    public void Die() {
        var tw = new DaikonForge.Tween.Tween<float>()
            .SetStartValue(shadow.color.a)
            .SetEndValue(0)
            .SetDuration(SingletonBehaviour<BattleSceneConfig>.Instance.disappearDuration)
            .SetEasing(DaikonForge.Tween.TweenEasingFunctions.GetFunction(DaikonForge.Tween.EasingType.ExpoEaseOut))
            .OnExecute(delegate(float f){ shadow.alpha = f;});
        // Disabling the widget after the fade keeps it hidden even if its alpha is later set
        // again.
        tw.OnStopped(delegate(DaikonForge.Tween.TweenBase t){ shadow.enabled = false; });
        tw.Play();
    }
}
