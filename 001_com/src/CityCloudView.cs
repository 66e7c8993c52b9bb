/*
 * Sets up the city cloud layer. It tints the cloud's textures bluish when the palace is level 7 or
 * higher, then adds a second copy shifted 3000 units to the right.
 */
using UnityEngine;
using com.evlalix.network;

public class CityCloudView : MonoBehaviour {
	public GameObject cloud;

	void Start () {
		var m = Net.Instance.GetBuilding(BuildingId.PALACE);
		if (m.Level >= 7)
		{
			var nightColor = new Color(150.0f/255.0f, 150.0f/255.0f, 1.0f);
			cloud.GetComponentsInChildren<UITexture>().ForEachEx(tex=> {
				tex.color = nightColor;
			});
		}
		// The copy is made after tinting, so it carries the same colour.
		var go = GameObject.Instantiate(cloud);
		go.transform.SetParent(transform, false);
		go.transform.AddLocalPositionX(3000.0f);
	}
}
