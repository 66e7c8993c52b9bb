/*
 * Shows a unit's icon and tier badge on two sprites, resolving a hero first to its unit's entry in
 * the settings.
 */
using UnityEngine;

public class HeroUnitIcon : MonoBehaviour
{
    public UISprite icon;
    public UISprite level;

    public void SetIcon(MsgHero hero)
    {
        MsgUnit unit = MsgEx.GetUnitInfo(com.evlalix.network.Net.Instance.GetSetting(), hero.Unit.Unit_id);
        SetIcon(unit);
    }

    public void SetIcon(MsgUnit unit)
    {
        icon.spriteName = unit.Unit_id.ToLower();

        // The tier is padded to two digits, so Tier 3 picks the sprite "num_unit_03".
        level.spriteName = string.Format("num_unit_{0:D2}", unit.Tier);
        level.MakePixelPerfect();
    }
}
