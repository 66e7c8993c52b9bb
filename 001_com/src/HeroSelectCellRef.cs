/*
 * Holds the child references of a cell prefab and copies them onto a HeroSelectCell whose own
 * fields are not wired, as HeroSelectCell.InitCell does when its thumbnail is null.
 */
using UnityEngine;
using com.evlalix.effect;

public class HeroSelectCellRef : MonoBehaviour {
	public UIToggle toggle;
	public HeroThumbnail thumbnail;
	public UITexture texFrame;
	public GameObject obj_new;
	public UILabel labelNumber;
	public HeroAdditInfo additInfo;
	public ParticleLoader particle_boom;
	public ParticleLoader particle_trail;

	public void CopyTo(HeroSelectCell cell) {
		cell.toggle = toggle;
		cell.thumbnail = thumbnail;
		cell.texFrame = texFrame;
		cell.obj_new = obj_new;
		cell.labelNumber = labelNumber;
		cell.additInfo = additInfo;
		cell.particle_boom = particle_boom;
		cell.particle_trail = particle_trail;
	}
}
