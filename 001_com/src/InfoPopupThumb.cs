using UnityEngine;
using valvanor.ngui;

public class InfoPopupThumb : MonoBehaviour {
	public HeroThumbnail showHero; 
	public void Init() {
		#if UNITY_EDITOR
		showHero.SetHero("hero.SPE_HC_0009.26.Tbl3UomRaH");
		#else
		showHero.SetHero("hero.SPE_HC_0009.26.Tbl3UomRaH");
		#endif
	}
}
