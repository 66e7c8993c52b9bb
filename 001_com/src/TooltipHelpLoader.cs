/*
 * Loads a tooltip help prefab by name from the CDN cache, instantiates it under this object and
 * layers its panel above a given panel. Loading is asynchronous, so SetLayer, TooltipPlay and
 * GetPanel do nothing or return null until the prefab has arrived. TooltipPlay lights the info
 * button effect only when GamePrefs holds no seen flag for the loaded name.
 */
using com.evlalix.network;
using UnityEngine;

public class TooltipHelpLoader : MonoBehaviour {
	TooltipHelp tooltip;
	string file_name;

	public void Load(string name, UIPanel panel) {
		// Destroys any earlier tooltip first, so only one instance lives under this loader.
		Init();
		// Load tooltip

		file_name = name;
		string path = "res/download/tooltip/";
		// For example, name "shop" loads ${CDN}/res/download/tooltip/shop.pref.
		Cdn.Cache.GetAsset<GameObject>("${CDN}/" + path + name + ".pref", (o)=>{
			if(o != null) {
				tooltip = o.InstantiateEx(transform).GetComponent<TooltipHelp>();
				if(tooltip != null) {
					tooltip.GetComponent<UIPanel>().SetLayerOver(panel);
				}
			}
		});
	}

	public void SetLayer(UIPanel panel) {
		if (tooltip != null) {
			tooltip.GetComponent<UIPanel>().SetLayerOver(panel);
			TooltipPlay();
		}
	}

	public void TooltipPlay() {
		if (tooltip != null) {
			if (!config.ex.GamePrefs.GetBool(file_name, false)) {
				tooltip.infoBtnEffect.SetActiveEx(true);
				// Both branches call PlayAble, which only hides the replay button.
				tooltip.PlayAble();
			} else {
				tooltip.infoBtnEffect.SetActiveEx(false);
				tooltip.PlayAble();
			}
		}
	}

	public void Init () {
		if (tooltip != null) {
			tooltip.gameObject.DestroyEx();
			tooltip = null;
		}
	}
	public UIPanel GetPanel ()
	{
		if (tooltip != null) {
			return tooltip.GetComponent<UIPanel>();
		}
		return null;
	}
}
