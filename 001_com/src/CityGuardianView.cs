/*
 * Shows the city's defender heroes on the guardian slots and reloads them on every "alert"
 * broadcast while enabled. Slots past the defender count are released, and sorting order is
 * reapplied after each load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.evlalix.network;

public class CityGuardianView : MonoBehaviour {
    public HeroSkeletonView[] heroes;
    public SpineView spine_view;

    void OnEnable() {
        EventComponent.RegisterListener("alert", Restore);
        Restore();
    }

    void OnDisable() {
        EventComponent.DeregisterListener("alert", Restore);
    }

	public void Release() {
		foreach(var hero in heroes) hero.Release();
	}

    public void Restore() {
 		// Does nothing while the guardian city is locked or the first slot is unassigned.
 		if(!Singleton<TutorialManager>.Instance.IsUnlocked(CityId.guardian)) return;
		if (heroes == null || heroes[0] == null) return;
        List<MsgHero> defenders = Net.Instance.GetAlert().GetCityDefenders();
        for(int i=0; i<heroes.Length; i++) {
            if(i < defenders.Count) {
                heroes[i].Load(defenders[i], skel=> {
                    UpdateRenderQueue();
                });
            } else {
                heroes[i].Release();
            }
        }
    }

    void UpdateRenderQueue() {
        for(int i=0; i<heroes.Length; i++) {
            if(heroes[i] != null && heroes[i].IsLoaded()) heroes[i].SetSortingOrder(); 
        }
    }
}
