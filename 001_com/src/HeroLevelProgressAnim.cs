/*
 * Animates a hero's level bar from an old level and fill to a target level and fill. Begin stores
 * the data and enables the component. Update raises the fill by speed per real second and wraps to
 * the next level at 1. On reaching the target, Complete disables the component and fires the
 * callback once.
 */
using UnityEngine;
using valvanor.ngui;
using com.evlalix.network;

public class HeroLevelProgressAnim : MonoBehaviour {
	public UILabel level;
	public UILabel per;
	public MultiProgressBar progress;
	public GameObject anim_obj;
	public Animation anim;
	public float speed = 0.5f;
	public com.evlalix.effect.ParticleLoader particle;


	private float time;
	private int currentLevel;
	private HeroLevelProgressData data;
	private System.Action completeCallback;
	
	public void Init(HeroLevelProgressData data) {
		// Bar 0 is the live fill on the starting level and bar 1 holds the old fill. Bar 2 takes
		// over after the first level-up.
		progress.SetValue(new float[]{ data.oldProgress, data.oldProgress, 0f });
		anim_obj.SetActiveEx(false);
	}

	public void Begin(HeroLevelProgressData data, System.Action completeCallback = null) {
		this.data = data;

		this.currentLevel = data.oldLevel;
		level.SetLevel(currentLevel, data.maxLevel);
		
		progress.SetValue(new float[]{ data.oldProgress, data.oldProgress, 0f });
		this.completeCallback = completeCallback;
		anim_obj.SetActiveEx(false);
		enabled = true;
	}	
	
	void Update() {
		if (data == null) {
			return;
		}
		float per = 0f;
		if (currentLevel == data.oldLevel) {
			// The fill grows from bar 0 on the starting level and from bar 2 after that. For
			// example, at speed 0.5 a 0.1 s frame adds 0.05.
			per = progress.GetValue(0) + RealTime.deltaTime * speed;
		} else {
			per = progress.GetValue(2) + RealTime.deltaTime * speed;
		}

		// Below the target level, reaching 1 resets the fill to 0 and raises the level. On the
		// target level, the fill is clamped to destProgress and the animation completes.
		if (currentLevel < data.destLevel) {
			if (per >= 1f) {
				per = 0f;
				currentLevel++;
				level.SetLevel(currentLevel, data.maxLevel);
				if(anim != null)
				{
					anim_obj.SetActiveEx(true);
					anim.PlayIgnoreScale("obj_scale_dn");
					particle.PlayUI();
				}
			}
		} else {
			if (per >= data.destProgress) {
				per = data.destProgress;
				Complete();
			}
		}		
		
		if (currentLevel == data.oldLevel) {
			progress.SetValue(new float[]{ per, data.oldProgress, 0f });
			this.per.SetText("{0}%", (int) (progress.GetValue(0) * 100f));
		} else {
			progress.SetValue(new float[]{0f, 0f, per});
			this.per.SetText("{0}%", (int) (progress.GetValue(2) * 100f));
		}
	}
	
	public bool Skip() {
		// Skip jumps to the final level and fill but leaves the component enabled. On the next
		// frame Update reaches destProgress and calls Complete. It returns false when the
		// component is not running.
		if (enabled) {
			if (data != null) {
				currentLevel = data.destLevel;
				level.SetLevel(currentLevel, data.maxLevel);
				
				if (data.destLevel == data.oldLevel) {
					progress.SetValue(new float[] { data.destProgress, data.oldProgress, 0f });
					per.SetText("{0}%", (int) (progress.GetValue(0) * 100f));
				} else {
					progress.SetValue(new float[] { 0f, 0f, data.destProgress });
					per.SetText("{0}%", (int) (progress.GetValue(2) * 100f));
				}
				return true;
			} else {
				Debug.LogError("Not initialized");
				return false;
			}
		}
		return false;
	}

	void Complete() {
		enabled = false;
		OnStatUpComplete(null);
	}
	
	void OnStatUpComplete(string clip) {
		completeCallback.Call();
		completeCallback = null;
	}
}

public class HeroLevelProgressData {
	public readonly int oldLevel;
	public readonly float oldProgress;
	public readonly int destLevel;
	public readonly float destProgress;
	public readonly int maxLevel;
	
	public HeroLevelProgressData(int level, int destLevel, float progress, float destProgress, long maxLevel) {
		this.oldLevel = level;
		this.destLevel = destLevel;
		this.oldProgress = progress;
		this.destProgress = destProgress;
		this.maxLevel = (int) maxLevel;
	}
}
