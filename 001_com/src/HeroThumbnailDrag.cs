/*
 * Lets a hero thumbnail from the selection list be dropped onto a deploy slot. Start finds the
 * DeploySelectView among the parents when none is assigned. A drag start highlights good and bad
 * slots and shows the hero's info. A release swaps the hero into the slot under the pointer, if
 * any, then clears the highlights before the base release runs.
 */
using valvanor.scene;
using UnityEngine;

public class HeroThumbnailDrag : UIDragDropItem
{
	public HeroSelectCell cell;

	public HeroDeployView deployView;

	public DeploySelectView selectView;

	public ObjSwitch dragSwitch;

	private void Start()
	{
		if (this.selectView == null)
		{
			this.selectView = GameObjectEx.GetComponentInParentEx<DeploySelectView>(base.gameObject);
		}
	}

	protected override void OnDragDropStart()
	{
		base.OnDragDropStart();
		this.deployView.ShowGoodBad(this.cell.Hero);
		this.selectView.ShowHeroInfo(this.cell.Hero);
		if (this.dragSwitch != null)
		{
			this.dragSwitch.Set(new object[]
			{
				true
			});
		}
	}

	protected override void OnDragDropRelease(GameObject surface)
	{
		// The target slot is searched for among the parents of the hovered UI object. When nothing
		// is hovered or no slot is found, there is no swap.
		HeroDeploySlot componentInParent = (UICamera.hoveredObject != null) ? UICamera.hoveredObject.GetComponentInParent<HeroDeploySlot>() : null;
		if (componentInParent != null)
		{
			this.deployView.SwapHero(componentInParent, this.cell.Hero);
		}
		this.deployView.ResetGoodBad();
		if (this.dragSwitch != null)
		{
			this.dragSwitch.Set(new object[]
			{
				false
			});
		}
		base.OnDragDropRelease(surface);
	}
}
