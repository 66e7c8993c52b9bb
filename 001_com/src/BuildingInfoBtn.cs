/*
 * Sets up an info button that opens a help popup, either for a building looked up by id or for a
 * fixed text, whichever Init was called. SetCallBack replaces that handler with any other
 * callback.
 */
using UnityEngine;
using com.evlalix.network;

public class BuildingInfoBtn : MonoBehaviour {

    public UIButton infoBtn;

    MsgBuilding building;
    string strText;

    public void Init(BuildingId id)
    {
        building = Net.Instance.GetBuilding(id);

        infoBtn.SetCallback(OnInfoButton);
    }

    public void Init(string text)
    {
        strText = text;

        infoBtn.SetCallback(OnInfoButton);
    }

    public void SetCallBack(EventDelegate.Callback callback)
    {
        infoBtn.SetCallback(callback);
    }

    void OnInfoButton()
    {
        if (building != null)
            HelpPopup.Open(building, string.Empty);
        else if (strText != null)
            HelpPopup.Open(null, strText);
    }

	void Update () {
	
	}
}
