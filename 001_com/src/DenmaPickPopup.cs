/*
 * Plays a hire-reveal animation for a batch of picked heroes, then passes the same batch on to
 * HirePopup. GetContents copies the seed into a queue, takes is_advanced from its first entry, and
 * reports ready once the skeleton has loaded. SetContentsLazy builds two sequences that run side
 * by side. seq2 only plays the villains icon. seq plays the denma icon, waits, runs the ready,
 * point and choice steps, then opens HirePopup and closes this popup after the exit clip. A tap or
 * the back button skips whichever sequence is still running.
 */
using com.evlalix.network;
using valvanor.anim;
using UnityEngine;

public class DenmaPickPopup : PopupBase {
	public HeroSkeletonView view;
	public Animation anim_set;
	public Animation anim;
	public GameObject sel_obj;
	public com.evlalix.effect.ParticleLoader particle;
	public com.evlalix.effect.ParticleLoader particleStar;
	private Sequence seq = new Sequence(true);
	private Sequence seq2 = new Sequence(true);
	private bool is_advanced;
	private bool is_skip;
	private MsgHero oldHero;
	private System.Collections.Generic.Queue<HeroPickData> data;
	protected override void Init(UIWindow window) {
		window.AddCallback("block", OnSkip);
		window.AddCallback(ButtonId.CLOSE, PlayNext);
	}

	protected override void PreOpen() {
		sel_obj.SetActiveEx(false);
		is_skip = false;
	}

	protected override void PostOpen() {
	}
	protected override void PreClose() {
	}

	protected override void PostClose() {
		particle.Stop();
		particleStar.Stop();
	}
	protected override void GetContents(object seed, System.Action callback) {
		if (seed != null) {
			// Only the first pick sets is_advanced for the whole popup. An empty seed makes Peek
			// throw.
			data = new System.Collections.Generic.Queue<HeroPickData>(seed as System.Collections.Generic.IEnumerable<HeroPickData>);
			is_advanced = data.Peek().pick.Is_advanced;
		}
		// The popup is reported ready only after the skeleton has finished loading.
		view.Load("CELL_PREMIUM", true, delegate(HeroSkeleton skel) {
			callback();
		});
	}

	protected override void SetContents() {
	}
	
	protected override void SetContentsLazy () {
		sel_obj.SetActiveEx(true);
		// Unity's Animation.Play stops other clips on the same layer. Putting the denma and
		// villains clips on separate layers lets both sequences animate at once.
		anim_set["hire_denma_icon_appear"].layer = 0;
		anim_set["hire_villains_icon_appear"].layer = 1;
		anim_set["hire_denma_icon_idle"].layer = 0;
		anim_set["hire_villains_icon_idle"].layer = 1; 
		seq.Add(delegate(System.Action c) {
			anim_set.PlayEx("hire_denma_icon_appear", delegate(string p){
				anim_set.Play("hire_denma_icon_idle");
				c(); });

		});

		seq2.Add(delegate(System.Action c) {
			anim_set.PlayEx("hire_villains_icon_appear", delegate(string p){
				anim_set.Play("hire_villains_icon_idle");
				c(); });

		});

		// The 1.6 second delay lets the icon appear clip settle before the hero reacts.
		seq.Delay(1.6f);
		seq.Add(delegate(System.Action c) {
			OnReady(()=>c());
		});
		seq.Add(delegate(System.Action c) {
			OnPoint(()=>c());
		});
		seq.Add(delegate(System.Action c) {
			OnChoice(()=>c());
		});
		seq.AddNoSkip ();
		seq.Add(OnSeqEnd);

		seq.Play(null);
		seq2.Play(null);
	}

	void OnReady(System.Action callback) {
		// Advanced picks face the skeleton flipped and regular picks face it unflipped, to match
		// the choice clip played later.
		if (is_advanced) {
			view.FlipX(true);
		} else {
			view.FlipX(false);
		}
		view.PlayClip("ready", false, () => callback.Call() );
	}

	void OnPoint(System.Action callback) {
		particleStar.gameObject.SetActive (true);
		particleStar.PlayUI(null);
		view.PlayClip("point", false, () => callback.Call());

	}

	void OnChoice(System.Action callback) {

		if (is_advanced) {
			anim_set.Play("hire_denma_choice");
		} else {
			anim_set.Play("hire_villains_choice");
		}

		// The choice step finishes when the particle ends, not when the set clip ends.
		particle.PlayUI(()=> 
			callback.Call()
		);
	}

	void OnSeqEnd()
	{
		// HirePopup opens right away with the whole queue. This popup closes only after the exit
		// clip ends.
		PopupManager.OpenNow<HirePopup>(data, delegate(HirePopup p) {
		},null);
		anim_set.PlayEx ("hire_denma_set_obj_out", delegate(string p) {
			Close ();
		});
	}
	
	void OnSkip() {
		// Taps during open or close transitions are ignored.
		if (Window.Status != UIPanelStatus.Showing) {
			return;
		}
		
		// The skeleton, the path's choice clip and the particles are forced to their end here so
		// no leftover effect runs after the skip. seq2 is checked separately because it finishes
		// on its own timing.
		if (seq.IsPlaying()) {
			seq.Skip();
			view.GetSkeleton().FastFoward();
			if (is_advanced) {
			anim_set.Fastforward("hire_denma_choice");
			}else{
			anim_set.Fastforward("hire_villains_choice");
			}
			particle.Stop();
			particleStar.Stop();
		}if (seq2.IsPlaying()) {
			seq2.Skip();
		}
		return;
	}
	void PlayNext ()
	{
		Close ();
	}
	protected override void OnBackButton ()
	{
		OnSkip ();
	}
	public override PopupLayer GetLayer ()
	{
		return PopupLayer.PRIORITY2;
	}
	protected override void OnFocusImpl (bool focus, object triggerObj)
	{
	}

	public override TopMenu.UI_MODE GetUiMode() {
		return TopMenu.UI_MODE.STAY;
	}

	public static void Open(System.Collections.Generic.IEnumerable<HeroPickData> pick, System.Action<DenmaPickPopup> callback=null) {
		PopupManager.Open<DenmaPickPopup>(pick, callback);
	}
}
