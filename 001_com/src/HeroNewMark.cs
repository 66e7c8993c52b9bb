/*
 * Shows mark while the hero list reports a new hero, rechecking at start and on each
 * "hero.changed" event.
 */
using UnityEngine;
using com.evlalix.network;

public class HeroNewMark : MonoBehaviour {
	public GameObject mark;

	void Start() {
		Refresh();
	}

	void Awake(){
		EventComponent.RegisterListener ("hero.changed", Refresh);
	}

	void OnDestroy()
	{
		EventComponent.DeregisterListener ("hero.changed", Refresh);
	}
	
	void Refresh(){
		if (Net.Instance == null) {
			return;
		}

		mark.SetActiveEx(Net.Instance.GetHeroes().IsNewHero());
	}
}
