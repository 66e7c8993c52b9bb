/*
 * Keeps five resource labels in step with the lord's data. They refresh on enable and on every
 * "lord.changed" event, and the listener is removed on disable so hidden bars stop updating.
 */
using UnityEngine;

public class ResInfoBar : MonoBehaviour
{
    public UILabel labelGold;
    public UILabel labelFood;
    public UILabel labelLp;
    public UILabel labelRune;
    public UILabel labelCoin;

    void OnEnable()
    {
        Init();
        EventComponent.RegisterListener("lord.changed", OnLordChange);
    }

    void OnDisable()
    {
        EventComponent.DeregisterListener("lord.changed", OnLordChange);
    }

    void OnLordChange(object o)
    {
        Init();
    }

    public void Init()
    {
        labelGold.SetCost("GOLD");
        labelFood.SetCost("FOOD");
        labelLp.SetCost("LP");
        labelRune.SetCost("RUNE");
        labelCoin.SetCost("MEDAL_COIN");
    }
}
