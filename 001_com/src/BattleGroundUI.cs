/*
 * Plays a ground banner animation with the attack or defense texture, using either a normal clip
 * or an effective pair of clips. Any Play call shows the object, and Stop hides it.
 */
using UnityEngine;

public class BattleGroundUI : MonoBehaviour {
    public Animation anim;
    [AnimationClipListing]
    public AnimationClip normalClip;
    [AnimationClipListing]
    public AnimationClip effectiveClip;
    [AnimationClipListing]
    public AnimationClip effectiveClip2;
    public UITexture tex;
    public Texture atkTex;
    public Texture defTex;
    
    private void Play(AnimationClip clip, bool attack) {
        this.tex.mainTexture = attack ? atkTex : defTex;
        gameObject.SetActive(true);
        anim.Play(clip);
    }
    public void Play(bool effective, bool attack) {
        if (effective) {
            PlayEffective(attack);
        } else {
            PlayNormal(attack);
        }
    }
    public void PlayNormal(bool attack) {
        Play(normalClip, attack);
    }
    public void PlayEffective(bool attack) {
        Play(effectiveClip, attack);
        // Putting the second clip on layer 1 lets it run together with effectiveClip. Unity's
        // Animation.Play stops other clips on the same layer, so without this it would cut off the
        // first clip.
        anim[effectiveClip2.name].layer = 1;
        anim.Play(effectiveClip2);
    }
    public void Stop() {
        gameObject.SetActive(false);
    }
}
