/*
 * Plays a skill's camera clip and steers the battle camera and backdrops from it. SetActor clears
 * earlier meshes and backgrounds, stores the actor, target and side, then plays the clip found by
 * skill id. When the clip ends it clears the actor and calls back; with no clip it does so at
 * once. While the clip plays, and on each frame in the editor, LateUpdate sets game speed, camera
 * zoom and camera position from this object's animated values. The other public methods act on the
 * current actor, so they need SetActor to have set it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.effect;
using com.evlalix.fsm;
using asset.ex;

/// <summary>
/// ExecuteInEditMode lets LateUpdate drive the camera while previewing in the editor, which is why
/// it checks Application.isPlaying.
/// </summary>
[ExecuteInEditMode, RequireComponent(typeof(UnityEngine.Animation))]
public class BattleDirector : MonoBehaviour
{
    public const float SPEED_MOD = 1f;
    public const float camFov = 58;
    public const string DIRECTOR_URL = "${CDN}/res/skill_effect/clips/{0}.asset";
    public const string MESH_URL = "${CDN}/res/skill_effect/mesh/{0}.asset";
    public const string BG_URL = "${CDN}/res/download/battle_bg/skill_bg/{0}.asset";
    public float speed = 1;
    public UnityEngine.Color bgColor = new Color(0, 0, 0, 1);
    public UnityEngine.Animation anim;
    /// <summary>
    /// True when the target lies to the right of the actor; when false, horizontal offsets are
    /// mirrored for enemy-side shots.
    /// </summary>
    bool flip = true;
    public float orthographic = 0.92f;
    /// <summary>
    /// Orthographic size is orthographic plus fovDelta times this ratio, e.g. fovDelta 6 gives 0.92
    /// + 0.1 = 1.02.
    /// </summary>
    public float orthographicRatio = 0.0166666675f;
    public float fovDelta;
    public UITexture[] bg;      // background display images
    public UITexture[] fg;      // foreground display images
    public Texture defaultBg;
    // battle effect
    List<MeshEffect> meshEffects = new List<MeshEffect>();
    public effect.ex.EffectPool pool;
    // focus
    public Transform enemyTransformInAnim;
    /// <summary>
    /// Set by SetActor and cleared when the clip ends or is missing; IsActive reports whether it is
    /// set.
    /// </summary>
    BattleObj actor;
    Vector3 targetPos;
    Vector3 enemyPosInAnim;
    AnimationClip clip;
    BattleEffects effects;
    bool ours;
    SkillFocus skillFocus;
    public static readonly Vector3 camPos = new Vector3(0,0,-640);
    UnityEngine.Camera cam;
    private UnityEngine.Camera Cam { 
        get {
            if (cam == null) cam = UnityEngine.Camera.main;
            return cam;
        }
    }
    Transform camTrans;
    private Transform CamTrans {
        get {
            if (camTrans == null) camTrans = Cam.transform;
            return camTrans;
        }
    }
    Transform trans;
    private Transform Trans {
        get {
            if (trans == null) {
                trans = transform;
            }
            return trans;
        }
    }

    void Start() {
        if (anim == null) {
            anim = GetComponent<UnityEngine.Animation>();
        }
        enemyPosInAnim = enemyTransformInAnim.localPosition;
        if (Application.isPlaying) {
            // Play mode only: moves the camera's parent to the origin so camPos offsets count from
            // there, and prepares the mesh pool.
            Cam.transform.parent.position = UnityEngine.Vector3.zero;
            pool.Init(MESH_URL);
        }
        ResetBg();
    }
    void OnDisable() {
        anim.Stop();
    }
    void LateUpdate()
    {
        // In play mode the camera is driven only while the clip plays; after that LateUpdate
        // leaves it untouched.
        if (!UnityEngine.Application.isPlaying || anim.isPlaying) {
            // Speed is clamped to at least 0.1, so a speed of 0 still runs at 0.1.
            GameTime.SetOptionalSpeed(Mathf.Max(0.1f, speed) * SPEED_MOD);
            if (Cam.orthographic) {
                Cam.orthographicSize = orthographic + fovDelta*orthographicRatio;
            } else {
                Cam.fieldOfView = camFov+fovDelta;
            }
            UnityEngine.Vector3 p = Trans.localPosition;
            // Example with p = (5,2,0): our side gives camera (0,2,-640); the other side with flip
            // false gives (-5,2,-640).
            if (ours) {
                var v = BattleDirector.camPos + p;
                v.x = 0;
                CamTrans.localPosition = v;
            } else {
                if (!flip) {
                    p.x = -p.x;
                }
                CamTrans.localPosition = BattleDirector.camPos + p;
            }
            // Reapplied every frame so bgColor changes from SetBg or ResetBg reach every
            // background image.
            bg.ForEach(b=>b.color = bgColor);
        }
    }

    // public 
    public void SetActor(BattleObj actor, BattleEffects effects, Vector3 targetPos, bool ours, Action callback) {
        Release();
        ResetBg();
        this.actor = actor;
        this.targetPos = targetPos;
        this.effects = effects;
        this.ours = ours;
        flip = targetPos.x > actor.transform.localPosition.x;
        clip = BattleEffectManager.Inst.GetCamClip(effects.skillId);
        if (clip != null) {
            if (anim.GetClip(clip.name) == null) {
                anim.AddClip(clip, clip.name);
            }
            anim.Stop();
            // The actor is cleared before callback runs, so IsActive already reports false inside
            // it.
            anim.PlayEx(clip, n=> {
                this.actor = null;
                callback();
            });
            SetCamFocus(actor.transform.localPosition, BattleSceneConfig.Inst.skillFocusDuration);
        } else {
            // Without a clip the callback runs synchronously, before SetActor returns.
            this.actor = null;
            callback(); 
        }
    }
    public bool IsActive() {
        return this.actor != null;
    }
    void SetCamFocus(UnityEngine.Vector3 pos, float duration) {
        if (skillFocus == null) {
            skillFocus = UnityEngine.Object.FindObjectOfType<SkillFocus>();
        }
        skillFocus.SetParentFocused(pos, duration);
    }
    public void ResetCamFocus(Action callback) {
        if (skillFocus == null) {
            return;
        }
        skillFocus.ResetParentFocused(callback);
    }
    // animation
    public void ReadyEvent(string effectStr)
    {
        BattleEffectData effect = new BattleEffectData(effectStr, BoneId.READY);
        // This local follows the actor skeleton's facing and hides the flip field.
        bool flip = actor.GetSkeleton().GetFlipX();
        BattleEffectManager.Instance.CreateAnchoredEffect(effect, flip, actor.GetBone(effect.bone)).Play(null);
    }
    public void SetBg(string name) {
        // A loaded texture switches the tint to white; a failed load restores defaultBg.
        SetTexture(bg, name, tex => {
            if (tex != null) {
                bgColor = UnityEngine.Color.white;
            }
            else {
                bg.ForEach(b=>b.mainTexture = defaultBg);
            }
        });
    }
    public void SetFg(string name) {
        if (name.IsNotEmpty()) {
            SetTexture(fg, name);
        } else {
            fg.ForEach(f=>f.mainTexture = null);
        }
    }
    void SetTexture(UITexture[] textures, string name, Action<UnityEngine.Texture> callback = null) {
        // Outside scenes whose name starts with "battle", or when the first image already shows a
        // texture of this name, nothing loads and callback is not called.
        if (!SceneStack.GetCurrentScene().StartsWith("battle")) return;
        if (textures[0].mainTexture != null && textures[0].mainTexture.name == name) {
            return;
        }
        string url = Cdn.ReplaceVariable(BG_URL, name);
        Cdn.Cache.GetTexture(url, tex => {
            if (tex != null) {
                textures.ForEach(b=>b.mainTexture = tex);
                if (actor != null) {
                    // Only the first image gets a flip value: 0 when the actor skeleton is
                    // flipped, 1 otherwise.
                    textures[0].flip = (UIBasicSprite.Flip)(actor.GetSkeleton().GetFlipX() ? 0 : 1);
                }
            }
            callback.Call(tex);
        } , 20000);
    }
    // focus 
    public void FocusEnemyBegin()
    {
        UnityEngine.AnimationEvent endEvent = clip.GetEvent("FocusEnemyEnd");
        // Duration runs from the current clip time to the FocusEnemyEnd event, e.g. an event at
        // 2.5 s and a time of 1.0 s give 1.5 s.
        float dur = endEvent.time - anim[clip.name].time;
        if (ours) {
            SetCamFocus(actor.transform.localPosition, dur);
        } else {
            // 적이 액션 할 때 적의 스킬에셋 위치 기준으로 카메라 포거싱
            // 실제 적군 위치 -> 천 뒤 스킬 FX 위치 
            UnityEngine.Vector3 p = enemyPosInAnim;
            if (!flip) {
                p.x = -p.x;
            }
            // Example: enemyPosInAnim x 100 with flip false becomes -100, so a target at x 300 is
            // focused at x 400.
            UnityEngine.Vector3 v = targetPos - p;
            SetCamFocus(v, dur);
        }
    }
    public void FocusEnemyEnd() {
    }
    // mesh
    public void ShowMesh(string id) {
        pool.Get<MeshEffect>(id, e=> {
            // Tracked so Release can release it, then parented to the actor with its local
            // transform kept.
            meshEffects.Add(e);
            e.transform.SetParent(actor.transform, false);
        });
    }
    public void ShowParticle(string id) {
        ParticleElement p = ParticleManager.Instance.GetParticle(BattleEffectManager.GetParticleUrl(id));
        p.Play(null);
    }

    public void Release() {
        foreach (MeshEffect e in meshEffects) {
            e.Release();
        }
        meshEffects.Clear();
    }
    public void ResetBg() {
        bgColor = UnityEngine.Color.black;
        bg.ForEach(b=>{
            b.mainTexture = defaultBg;
            b.color = bgColor;
        });
        fg.ForEach(f=>f.mainTexture = null);
    }
}
