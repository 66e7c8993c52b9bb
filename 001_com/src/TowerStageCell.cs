using UnityEngine;
using valvanor.ngui;

/// <summary>
/// One floor of a tower's grid. Tapping it asks the tower scene for that floor's information.
/// </summary>
public class TowerStageCell : UIGridCell {
	public UILabel floorLabel;
	public UITexture texture;
	public Vector2 texSize;

	public new MsgTowerFloorData data {
		get { return GetCellData<MsgTowerFloorData>(); }
	}

	protected override void InitCell(object val) {
		MsgTowerFloorData floorData = val as MsgTowerFloorData;
		if (floorData == null) return;
		if (floorLabel != null) {
			floorLabel.text = floorData.floorNumber.ToString();
		}
		if (texture != null) {
			texSize = new Vector2(texture.width, texture.height);
		}
	}

	/// <summary>The grid's container (TowerScene or DimensionTower) shows the tapped floor.</summary>
	public void OnClick() {
		MonoBehaviour tower = GetContainer<MonoBehaviour>();
		if (tower != null) {
			tower.gameObject.SendMessage("GetTowerFloor", this, SendMessageOptions.DontRequireReceiver);
		}
	}
}
