/*
 * Plays an intro as a sequence of animators, advancing through the `anims` array one entry at a
 * time with alpha cross-fades, while looping audio runs and text is shown in a shared label.
 * `Play` resets every animator, wires the click-to-skip and replay handlers, then calls `Next`.
 * `Update` waits until the current animator's clip has finished and `delay` seconds have passed,
 * then calls `Next` again. `index` is the shared cursor: -1 means idle, and once it passes the
 * last animator the progress bars are hidden and `endCallback` runs.
 */
using System;
using UnityEngine;
using valvanor.ngui;
using valvanor.anim;

public class Intro : MonoBehaviour
{
	public Animator[] anims;
	public UIWidget block;
	public Animator textAnim;
	public UILabel text;
	public AudioSource audioSource;
	public UIButton startButton;
	public UIButton replayButton;
	public GameObject replayObj;
	public GameObject startObj;
	public UIProgressBar progressBar;
	public UIProgressBar progressDetailBar;
	public bool skip;

	public System.Action endCallback;
	public float fadeOut = 1f;
	public float fadeIn = 1f;
	public float delay = 2f;
	
	private float timer;
	/// <summary>
	/// -1 means no intro is running, so `Update` and `SkipSpeech` do nothing.
	/// </summary>
	private int index = -1;

    public bool is_end = false; 
    
    void Start()
    {
		replayObj.SetActiveEx(false);
    }
    
    void Update()
    {
        if (index < 0) return;
        // The countdown only starts once the clip reports a normalized time of 1 or more. For
        // example, with `delay` at 2, `Next` runs about two seconds after the clip ends.
        if (timer >= 0) {
            if (anims[index].GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) { // ended
                timer -= Time.deltaTime;
                if (timer < 0) {
                    Next();
                }
            }
        }
    }

	void ReplayIntro() {
        replayObj.SetActiveEx(false);
        startObj.SetActiveEx(false);
		Next();
	}
    
    public void Hide()
    {
		gameObject.SetActive(false);
		audioSource.Stop();
        // Resetting to -1 stops `Update` from advancing a hidden intro.
        index = -1;
    }

    public bool IsVisible()
    {
        return gameObject.activeSelf;
    }

	public void SetEndCallback(EventDelegate.Callback callback) {
		startButton.SetCallback(callback);
	}

	public void SkipSpeech() {
		if (!skip) return;
		// Guards against the -1 idle state and against running past the last animator.
		if (index < 0 || index > anims.Length-1) return;
		Animator anim = anims[index];
		AnimatorStateInfo state = anim.GetCurrentAnimatorStateInfo(0);
		AnimatorClipInfo[] clips = anim.GetCurrentAnimatorClipInfo(0);
		if (clips.IsEmpty()) return;

		// Converts the normalized position to seconds so it can be compared with event times. For
		// example, 0.4 of a 5-second state gives 2.
		float pos = state.normalizedTime * state.length;
		float nextEventTime = System.Single.MaxValue;
		// Finds the earliest animation event strictly after the current position. With events at
		// 1, 3 and 4 and `pos` 2, the result is 3.
		foreach(AnimationEvent e in clips[0].clip.events) {
			if (e.time > pos && e.time < nextEventTime) {
				nextEventTime = e.time;
			}
		}
		if (nextEventTime != System.Single.MaxValue) {
			// Jumps the animator ahead to one unscaled frame before that event, cutting the wait
			// short. If no later event exists, the intro moves on to the next animator instead.
			anim.Update(nextEventTime-pos - Time.unscaledDeltaTime);
		} else {
			Next();
		}
    }
    
    [ContextMenu("Play")]
    public void Play()
    {
		replayObj.SetActiveEx(false);
        // The start button is only shown when `is_end` is set.
        startObj.SetActiveEx(is_end);
		EventDelegate.Set(block.GetComponentEx<UIEventTrigger>().onClick, SkipSpeech);
		text.SetText(null);
        foreach (Animator a in anims)
        {
			// Every animator starts hidden, and each listener is pointed at the shared label
			// before anything plays.
			a.SetActiveEx(false);
			var listener = a.GetComponentEx<IntroEventListener>();
			listener.text = text;
			var w = a.GetComponentEx<UIWidget>();
			var prop = a.GetComponentEx<WidgetProperty>();
		}
		replayButton.SetCallback(ReplayIntro);
		Next();
    }
    
	public void Next()
    {
		if (!audioSource.isPlaying) {
			audioSource.Play();
		}
		gameObject.SetActive(true);
		timer = delay;
		// When `index` becomes 0, `from` wraps to the last animator. Right after `Play` that
		// animator is inactive, so `FadeOut` returns at once.
		index++;
        if (index < anims.Length)
        {
			Animator from = anims[(index+anims.Length-1)%anims.Length];
            Animator to = anims[index];
            FadeOut(from);
            FadeIn(to);
        }
        else
        {
            index = -1;
			progressBar.SetActiveEx(false);
			progressDetailBar.SetActiveEx(false);
            endCallback.Call();
        }
    }

    private void FadeOut(Animator a)
    {
        // Already hidden animators are left alone, so there is nothing to fade.
        if (!a.isActiveAndEnabled) return;
		if (fadeOut > 0) {
			TweenAlpha t = TweenAlpha.Begin(a.gameObject, fadeOut, 0);
			// The animator is deactivated only when the fade reaches zero alpha.
			t.SetOnFinished(delegate() {
				a.SetActiveEx(false);	
			});
		} else {
			a.SetActiveEx(false);
		}
    }

    private void FadeIn(Animator a)
    {
		a.SetActiveEx(true);
        a.enabled = true;
		if (fadeIn > 0) {
			TweenAlpha t = TweenAlpha.Begin(a.gameObject, fadeIn, 1f);
			// Clears any finish handler on the returned tween, so a deactivate callback set by an
			// earlier `FadeOut` on the same object cannot hide it once the fade-in completes.
			if (t.onFinished.IsNotEmpty()) {
				t.onFinished.Clear();
			}
		}
    }
}
