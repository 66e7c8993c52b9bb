/*
 * A grid cell that shows an enemy hero skeleton and level. It is filled either through InitCell by
 * the grid or through the Set overloads. Each path sets the cell's own panel sortingOrder to two
 * above the nearest parent UIPanel, so the cell draws above that panel.
 */
using valvanor.ngui;
using valvanor.log;
using UnityEngine;

public class RaidEnemyCell : UIGridCell {
    public HeroSkeletonView skel;
    public UILabel labelLv;
    public UIPanel panel;
    public static readonly Loggerx log = LogManager.GetLogger(typeof(RaidEnemyCell));

    protected override void InitCell(object val) {
        MsgHero mHero = val as MsgHero;

        skel.Load(mHero);
        labelLv.SetLevel(mHero.Level);

        var parent = GetComponentInParent<UIPanel>();
        panel.sortingOrder = parent.sortingOrder + 2;
    }

    /// <summary>
    /// A call with only a hero resolves to this overload rather than the one with the optional
    /// callback. Its null branch hides the cell without releasing the skeleton.
    /// </summary>
    public void Set(MsgHero hero)
    {
        if (hero != null)
        {
            this.SetActiveEx(true);
            panel.gameObject.SetActive(true);
            
            skel.Load(hero);
            labelLv.SetLevel(hero.Level);

            var parent = GetComponentInParent<UIPanel>();
            panel.sortingOrder = parent.sortingOrder + 2;
        }
        else
        {
            this.SetActiveEx(false);
            panel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// This overload passes loadCallback on to the skeleton load.
    /// </summary>
    public void Set(MsgHero hero, System.Action<HeroSkeleton> loadCallback = null)
    {
        if (hero != null)
        {
            this.SetActiveEx(true);
            panel.gameObject.SetActive(true);

            skel.Load(hero, loadCallback);
            labelLv.SetLevel(hero.Level);

            var parent = GetComponentInParent<UIPanel>();
            panel.sortingOrder = parent.sortingOrder + 2;
        }
        else
        {
            this.SetActiveEx(false);
            // Only this overload releases the skeleton before hiding the panel when the hero is
            // null.
            skel.Release();
            panel.gameObject.SetActive(false);
        }
    }
}
