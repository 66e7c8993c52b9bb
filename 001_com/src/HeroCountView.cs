/*
 * Keeps a label showing the number of heroes owned over the lord's maximum. It refreshes when
 * enabled and on each hero.changed event while it stays enabled.
 */
using UnityEngine;
using com.evlalix.network;

public class HeroCountView : MonoBehaviour {
	public UILabel count;

	void OnEnable() {
		Refresh();
		EventComponent.RegisterListener("hero.changed", Refresh);
	}

	void OnDisable() {
		EventComponent.DeregisterListener("hero.changed", Refresh);
	}

	void Refresh () {
		MsgLord lord = Net.Instance.GetLord();
		HeroMap heroes = Net.Instance.GetHeroes();
		count.SetText("{0}/{1}", heroes.GetHeroCount(), lord.Heroes_count_max);
	}
}
