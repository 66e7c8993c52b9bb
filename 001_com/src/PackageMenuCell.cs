/*
 * HUD grid cell for one package group. InitCell records the group id from a MsgPackPopup, binds
 * the button and loads a group-specific button prefab from the CDN as a child of this cell.
 * Clicking the cell collects every package from Net.Instance.GetPackage with that group id and
 * opens them together through PackagePopup.OpenAll.
 */
using UnityEngine;
using QUARIZA;
using System.Collections.Generic;
using com.evlalix.network;

public class PackageMenuCell : valvanor.ngui.UIGridCell
{

    public const string PACKAGE_ICON_URL = "${CDN}/res/ui/icon/icon_{0}.asset";
    string group_id;
	GameObject objBtn;
	public UIButton btn;
    bool prefLoad;

	protected override void InitCell(object o)
	{
		
		var data = o as MsgPackPopup;
        group_id = data.Hud_package_group;

		btn.SetCallback(OnPackage);

        Load();
	}

    public void Load()
    {
        // prefLoad makes sure the prefab is requested only once per cell, even if InitCell runs
        // again; a later change of group id does not reload it.
        if (!prefLoad)
        {
            prefLoad = true;
            var url = "res/download/package/";

            Cdn.Cache.GetAsset<GameObject>("${CDN}/" + url + group_id + ".pref", o =>
            {
                if (o != null)
                {
                    objBtn = o.InstantiateEx(this.transform);
                    if (objBtn != null)
                    {
                        objBtn.SetActiveEx(true);
                        // The instance takes the cell's layer, so it is drawn by the same cameras
                        // as the cell.
                        objBtn.SetLayer(gameObject.layer);
                    }
                }
            }, false);
        }
    }

	void OnPackage()
	{
        var group = new List<MsgPackPopup>();
        foreach (var item in Net.Instance.GetPackage())
        {
            if (item.Hud_package_group == group_id)
            {
                group.Add(item);
            }
        }

        PackagePopup.OpenAll(group);  //------------------------------------------ hud 에 따라 다른 그룹 보여줌.
	}

}
