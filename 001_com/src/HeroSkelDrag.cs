/*
 * Lets a hero already placed in a deploy slot be dragged onto another slot to swap positions.
 * Start caches the owning deploy view and slot, plus the item's original parent and world
 * position. A drag start highlights good and bad slots. On release the item always snaps back, and
 * outside tutorial mode SwapHeroes raycasts under the pointer to find the target slot.
 */
using valvanor.scene;
using UnityEngine;

public class HeroSkelDrag : UIDragDropItem
{
	public DeploySelectView selectView;

	public ObjSwitch dragSwitch;

	/// <summary>
	/// When set, a release never swaps, although the drag and highlights still run.
	/// </summary>
	public bool tutorial;

	private HeroDeployView deployView;

	private HeroDeploySlot slot;

	private Transform parent;

	private Vector3 pos;

	protected override void Start()
	{
		base.Start();
		this.deployView = base.GetComponentInParent<HeroDeployView>();
		this.slot = base.GetComponentInParent<HeroDeploySlot>();
		this.parent = base.transform.parent;
		// World position is recorded once here; every release restores this spot, so moving the
		// slot at runtime after Start would snap the item to the old place.
		this.pos = base.transform.position;
	}

	protected override void OnDragDropStart()
	{
		// Without a HeroDeployView among the parents, dragging is ignored entirely and the base
		// drag never starts.
		if (this.deployView == null)
		{
			return;
		}
		base.OnDragDropStart();
		this.deployView.ShowGoodBad(this.slot.GetHero());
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
		// A drop outside any hovered UI object snaps the item back without a swap.
		if (this.deployView == null)
		{
			return;
		}
		base.OnDragDropRelease(surface);
		// The item goes back to its cached parent and position whatever the drop target; a swap is
		// carried out by deployView, not by moving this item.
		base.transform.SetParent(this.parent);
		base.transform.position = this.pos;
		if (!this.tutorial && UICamera.hoveredObject != null)
		{
			this.SwapHeroes();
		}
		this.deployView.ResetGoodBad();
		if (this.dragSwitch != null)
		{
			this.dragSwitch.Set(new object[]
			{
				false
			});
		}
	}

	public void SwapHeroes()
	{
		Vector2 position = Input.mousePosition;
		// Every 2D collider under the mouse on this object's layer is checked. The first one
		// inside a HeroDeploySlot other than this item's own slot gets the swap. Hits on its own
		// slot are skipped and the loop continues.
		foreach (Collider2D current in Physics2DEx.Raycasts<Collider2D>(position, base.gameObject.layer))
		{
			HeroDeploySlot componentInParent = current.GetComponentInParent<HeroDeploySlot>();
			if (componentInParent != null)
			{
				if (componentInParent != this.slot)
				{
					this.deployView.SwapHero(componentInParent, this.slot.GetHero());
					break;
				}
			}
		}
	}
}
