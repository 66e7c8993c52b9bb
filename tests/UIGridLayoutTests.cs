/*
 * Fills a UIGridLayout with one label cell per string and checks several things: cells follow the
 * model's order, the cells reorder when a sorter is set, selection indexes the sorted order, and
 * an empty model leaves no cells.
 */
using System;
using System.Linq;
using UnityEngine;
using valvanor.ngui;
using Xunit;

[Collection("UnityEngine")]
public class UIGridLayoutTests
{
    static string[] Texts(UIGridLayout grid)
    {
        return grid.components.Select(t => t.GetComponent<UILabel>().text).ToArray();
    }

    [Fact]
    public void AGridShowsEachItemInALabelCellInModelOrderAndFollowsItsSorter()
    {
        EngineLoop.Reset();
        var prefab = new GameObject("label_cell");
        var cell = prefab.AddComponent<UILabelCell>();
        cell.label = prefab.AddComponent<UILabel>();
        var grid = new GameObject("grid").AddComponent<UIGridLayout>();
        grid.cellPrefab = prefab;

        grid.SetModel(grid, new[] { "b", "c", "a" });
        Assert.Equal(new[] { "b", "c", "a" }, Texts(grid));
        // The third cell sits at y -200, so rows stack downward from the grid's origin.
        Assert.Equal(new Vector3(0, -200, 0), grid.GetCell(2, 0).localPosition);

        // Setting the sorter reorders the existing cells without another SetModel call.
        grid.GetModel().SetGlobalSorter(StringComparer.Ordinal);
        Assert.Equal(new[] { "a", "b", "c" }, Texts(grid));

        // Index 1 counts in sorted order, so it selects "b" rather than "c".
        grid.SelectCell(1);
        Assert.Equal("b", grid.GetSelectedData<string>());

        grid.SetModel(grid, new string[0]);
        Assert.Empty(grid.components);
    }
}
