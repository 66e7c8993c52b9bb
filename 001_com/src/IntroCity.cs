/*
 * Runs the city intro when an "intro" event arrives carrying an `IntroEvent`, choosing an animator
 * state from the event id. It then moves forward one state at a time, either when a clip finishes
 * or when the player taps the trigger. In the terminal states it hides itself, marks the event
 * done and sends the same event back on the "intro" channel. The end state also restores the
 * scene's audio, removes the grayscale effect and destroys this object.
 */
using UnityEngine;

public class IntroCity : MonoBehaviour {
	public Animator anim;
	public UIEventTrigger trigger;
	public GameObject[] turnOff;
	public UIAtlas[] cityBg;
	public IntroCityEventListener eventListener;
    public GameObject touch;

	private IntroEvent introEvent;
	private void OnEnable() {
		EventComponent.RegisterListener("intro", BeginIntro);
		trigger.SetCallback(RequestSkip);
	}

	private void OnDisable() {
		EventComponent.DeregisterListener("intro", BeginIntro);
	}

	public void BeginIntro(object o) {
		introEvent = (IntroEvent)o;
		// An event already marked done is ignored, including the one this component sends back
		// itself.
		if (introEvent.done) return;
		SetVisible(true);
		Singleton<AudioTable>.Instance.Play("intro");
		if (introEvent.id == IntroEvent.TITLE) {
		} else if (introEvent.id == IntroEvent.APPEAR) {
			SetVisible(true);
			anim.Play("intro_city_appear");
		} else if (introEvent.id == IntroEvent.DESTROY) {
			SetVisible(true);
			anim.Play("intro_city_02");
		}
	}	
	
	private void Update() {
		if (!anim.enabled) return;
		if (anim.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) {
			Skip ();
		}
    }
	
	private void RequestSkip() {
        // Taps do nothing while the APPEAR sequence runs. In the final-end state a tap only hides
        // the touch object.
        if (introEvent.id == IntroEvent.APPEAR) return;
        if (!anim.GetCurrentAnimatorStateInfo(0).IsName("intro_final_end")) 
        {
            Skip();
        }
        else
        {
			touch.SetActive(false);
        }
    }

	private void Skip() {
		AnimatorStateInfo state = anim.GetCurrentAnimatorStateInfo(0);
		// These states end the intro. Any other state triggers "next" so the animator advances.
		if (state.IsName("intro_city_01")) {
			SendEndEvent();
		} else if (state.IsName("intro_city_appear")) {
			SendEndEvent();
		} else if (state.IsName("intro_city_end")) {
			Singleton<AudioTable>.Instance.Play(Application.loadedLevelName);
			eventListener.HideDestroyedCity();
			// `Destroy` takes effect at the end of the frame, so `SendEndEvent` still runs
			// afterwards.
			Destroy(gameObject);
			SendEndEvent ();
        }
        else
        {
            anim.SetTrigger("next");
        }
    }

	private void SendEndEvent() {
		SetVisible(false);
		introEvent.done = true;
		EventComponent.SendEvent("intro", introEvent);
	}

	private void SetVisible(bool b) {
		trigger.SetActiveEx(b);
		anim.SetActiveEx(b);
		// The objects in `turnOff` are always set to the opposite visibility of the intro.
		if (turnOff != null) {
		    foreach (GameObject g in turnOff) {
		        g.SetActive(!b);
		    }
		}
	}
}
