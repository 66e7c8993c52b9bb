/*
 * Lets the player pick a planet from the list in a MsgAuthPlanetlistResponse seed. SetContents
 * looks for the planet whose Name matches the stored SERVER_NAME. If it finds one, it stores that
 * planet's Id as SERVER_NO, shows its number and name, and highlights its row; otherwise it clears
 * both labels. Select saves the chosen name and Id, keeps the planet for GetPlanet, and closes the
 * popup. The static closable flag is read in PreOpen, so it must be set before opening.
 */
using UnityEngine;
using System.Collections.Generic;
using config.ex;
using valvanor.ngui;

public class PlanetServerPopup : PopupBase {
    public UIGridLayout serverGrid;
    public UILabel serverNo;
    public UILabel serverName;

    private List<MsgPlanet> planetList;
	private MsgPlanet planet;
	/// <summary>
	/// The flag is static, so its value carries over between every opening of this popup until it
	/// is changed.
	/// </summary>
	public static bool closable;

    protected override void Init(UIWindow window) {
    }

    protected override void PreOpen() {
        var closeButton = gameObject.GetComponentInChildrenEx<CloseButton>();
        closeButton.gameObject.SetActive(closable);
    }

    protected override void PreClose() {
    }

    protected override void PostOpen() {
    }

    protected override void SetContentsLazy() {
    }

    protected override void PostClose() {
    }

    protected override void GetContents(object seed, System.Action callback) {
        var res = seed as MsgAuthPlanetlistResponse;
        planetList = res.Planet_list;
        // Resetting the selection makes GetPlanet return null unless Select runs during this
        // opening.
        planet = null;
        callback();
    }

    protected override void SetContents() {
        string lastServer = GamePrefs.GetString(PrefId.SERVER_NAME, string.Empty);
        // FindIndex gives -1 when no name matches, which sends SetContents into the else branch.
        int no = planetList.FindIndex(p=>p.Name == lastServer);
        if (no >= 0) {
            GamePrefs.SetString(PrefId.SERVER_NO, planetList[no].Id.ToString());
            GameEx.SetMessage(serverNo, "2965", new object[]{planetList[no].Id});
            serverName.SetText(planetList[no].Name, new object[]{});
        } else {
            serverNo.SetText(null);
            serverName.SetText(null);
        }
        serverGrid.SetModel(this, planetList);
        // Each cell's row is compared with the matched index. With no at -1, no cell is shown as
        // selected.
        serverGrid.ForEach<PlanetCell>(c=>c.SetSelected(c.row == no));
    }
    public void Select(MsgPlanet planet) {
		this.planet = planet;
        GamePrefs.SetString(PrefId.SERVER_NAME, planet.Name);
        GamePrefs.SetString(PrefId.SERVER_NO, planet.Id.ToString());
        Close();   
    }

	public MsgPlanet GetPlanet() {
		return planet;
	}

    public override TopMenu.UI_MODE GetUiMode() {
        return TopMenu.UI_MODE.STAY;
    }

    protected override void OnFocusImpl(bool focus, object triggerObj) {
    }

    public static void Open(MsgAuthPlanetlistResponse res, System.Action<PlanetServerPopup> callback) {
        PopupManager.Open<PlanetServerPopup>(res, callback);
    }
}
