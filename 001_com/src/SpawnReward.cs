/*
 * Plays the flying reward effect for an explored spawn and then advances the exploration progress
 * bar. It listens for the spawn.reward event from Awake until OnDestroy. ShowReward picks a target
 * icon and particle pool for each gain, and ShowParticle flies a pooled particle from the spawn to
 * that icon. When each flight ends, it pops a "+amount" text and restarts the progress tween from
 * the field's current pioneer points. Only one progress tween runs at a time, because each new one
 * stops the one still running.
 */
using com.evlalix.effect;
using DaikonForge.Tween;
using UnityEngine;

public class SpawnReward : MonoBehaviour
{
	public Transform explore;
	public Transform food;
	public Transform gold;
	public Transform energy;
	public Transform bomb;
	public Transform rune;
	public SpawnRewardText textPrefab;
	public UIPanel underPanel;
	public ParticleElementPool exploreParticles;
	public ParticleElementPool foodParticles;
	public ParticleElementPool goldParticles;
	public ParticleElementPool energyParticles;
	public ParticleElementPool bombParticles;
	public ParticleElementPool runeParticles;
	public UIProgressBar progressBar;
	public UILabel explorePer;
	
	public float particleDuration = 0.5f;
	public float particleHideDelay = 0.2f;
	public EasingType curveType = EasingType.CubicOut;
	
	Tween<float> progressTween = null; 

	void Awake()
	{
		EventComponent.RegisterListener("spawn.reward", ShowReward);
	}

	void OnDestroy()
	{
		EventComponent.DeregisterListener("spawn.reward", ShowReward);
	}

	public void ShowReward(object o)
	{
		var cell = o as ExploreSpawn;
		var rewardGain = cell.rewardGain;
		// 탐사
		if (cell.data.GetDevelop() >0) {
			// The exploration amount is develop times the combo count: develop 3 with comboCnt 2
			// shows 6.
			ShowParticle(cell.transform, explore, exploreParticles, cell.data.GetDevelop() *cell.comboCnt);
		}
		// 보상
		if (rewardGain == null) {
			return;
		}
		// Gain types other than these five show no reward particle; MORALE uses the bomb target
		// and pool.
		if (rewardGain.Type_spawn_gain == "FOOD") {
			ShowParticle(cell.transform, food, foodParticles, rewardGain.Gain_amount);
		} else if (rewardGain.Type_spawn_gain == "GOLD") {
			ShowParticle(cell.transform, gold, goldParticles, rewardGain.Gain_amount);
		} else if (rewardGain.Type_spawn_gain == "ACTION_POINT") {
			ShowParticle(cell.transform, energy, energyParticles, rewardGain.Gain_amount);
		} else if (rewardGain.Type_spawn_gain == "RUNE") {
			ShowParticle(cell.transform, rune, runeParticles, rewardGain.Gain_amount);
		} else if (rewardGain.Type_spawn_gain == "MORALE") {
			ShowParticle(cell.transform, bomb, bombParticles, rewardGain.Gain_amount);
		}
	}

	void ShowParticle(Transform src, Transform dst, ParticleElementPool particlePool, int val) {
		particlePool.Get(p=> {
			p.SetRenderLayer(underPanel.sortingLayerName, underPanel.sortingOrder+1);
			// The particle is kept alive without limit and goes back to the pool only through
			// Release when the hide delay ends.
			p.duration = int.MaxValue;
			p.Play();
			Vector3 startValue = src.position;
			Vector3 endValue = dst.position;
			var tween1 = new Tween<float>().SetStartValue(0).SetEndValue(1).SetDuration(particleDuration);
			tween1.OnExecute(
				delegate(float time)
				{
					float func = TweenEasingFunctions.GetFunction(curveType)(time);
					float x = Mathf.Lerp(startValue.x, endValue.x, time);
					// x and z move linearly while y follows the easing curve, so the particle
					// travels a bent path instead of a straight line.
					float y = Mathf.Lerp(startValue.y, endValue.y, func);
					float z = Mathf.Lerp(startValue.z, endValue.z, time);
					p.Trans.position = new Vector3(x, y, z);
				});
			// Has no value range; it only waits particleHideDelay after the flight before its stop
			// handler releases the particle and shows the text.
			var tween2 = new Tween<float>().SetDuration(particleHideDelay);
			tween2.OnStopped(t=> {
				p.Release();
				ShowText(dst, val);
				MoveShip();
			});
			var group = new TweenGroup();
			// Sequence mode runs the flight first and the delay after it.
			group.SetMode(TweenGroupMode.Sequence);
			group.AppendTween(tween1);
			group.AppendTween(tween2);
			group.Play();
		});
	}

	void ShowText(Transform pos, int val) {
		var rewardText = textPrefab.InstantiateEx<SpawnRewardText>();
		rewardText.Play(pos, val);
		var anim = pos.GetComponent<Animation>();
		if (anim != null) {
			anim.Play(anim.clip);
		}
	}

	public void MoveShip() {
		// Stopping first keeps two tweens from writing the bar at once; the new tween starts from
		// whatever value the bar has reached.
		if (progressTween != null && progressTween.State != TweenState.Idle) {
			progressTween.Stop();
			progressTween = null;
		}
		var field = ExploreScene.GetField().Field;
		var config = ExploreSceneConfig.Instance.progressConfig;
		// For example, 30 of 120 pioneer points gives 0.25.
		float percentage = (float)field.Pioneer_point/field.Pioneer_point_max;
		progressTween = new Tween<float>()
		.SetDuration(config.animDuration)
		.SetEasing(TweenEasingFunctions.GetFunction(config.easeType))
		.SetStartValue(progressBar.value)
		.SetEndValue(percentage)
		.OnExecute(SetProgressPercentage);
		progressTween.Play();
	}

	void SetProgressPercentage(float per)
	{
		progressBar.value = per;
		// The percentage is truncated and capped, so 0.999 shows 99% and values past 1 show 100%.
		var value = Mathf.Min(((int)(per*100)), 100);
		explorePer.SetText(value.ToString() + "%");
	}
}
