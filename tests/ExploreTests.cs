using System;
using System.Linq;
using TTypes;
using UnityEngine;
using Xunit;

// The explore job from its handler: from the city the lord taps the slide menu's station
// (SlideMenu.GoToStation); with no party out, the explore map opens (land/index2) and shows the
// areas of the NORMAL mode; the first, open, shows its stages. The map's own content (the places of its cells, its
// stage cells, its area grid's cell) is the host's part, made as the scene is enabled.
[Collection("UnityEngine")]
public class ExploreTests
{
	readonly GameServer.Server server;

	public ExploreTests(StandIn standIn)
	{
		server = standIn.Server;
		Host.ToCity(standIn);
	}

	internal static void Wait(Func<bool> done) { Host.Wait(done); }

	/// <summary>The host's part: what the scene holds, made as the scene is enabled (before its Start).</summary>
	static void MakeScene(object name)
	{
		if ((string)name == "explore_map") {
			var map = Host.Find<ExploreMapScene>();
			map.cellPosData = Enumerable.Range(0, 6).Select(i => Part<ExploreCellPosData>(map, "pos")).ToArray();
			foreach (var pos in map.cellPosData) pos.cells = Enumerable.Range(0, 4).Select(i => new GameObject("cell").transform).ToArray();
			map.stageCell = Enumerable.Range(0, 3).Select(i => Part<ExploreCell>(map, "stage")).ToArray();
			map.areaGrid.cellPrefab = Resources.Load<GameObject>("ExploreAreaCell");
		}
	}

	static T Part<T>(Component parent, string name) where T : Component
	{
		return (T)EngineLoop.CreatePlaceholder(name, typeof(T), parent.transform);
	}

	[Fact]
	public void TheStationOpensTheExploreMapWithItsAreas()
	{
		server.Account.Parties.Clear();
		EventComponent.RegisterListener("scene_changing", MakeScene);
		try {
			SlideMenu.GoToStation();
			Assert.True(Host.Wait(() => Application.loadedLevelName == "explore_map"));
			var map = Host.Find<ExploreMapScene>();
			Assert.True(Host.Wait(() => map.areaGrid.components.Length > 0));
			Assert.Equal(server.Account.Areas.Select(a => a.Area_id), map.areaGrid.components.Select(c => c.GetComponent<ExploreAreaCell>().Area.Area_id));
			ExploreAreaCell first = map.areaGrid.GetCellComponent<ExploreAreaCell>(0, 0);
			Assert.True(Host.Wait(() => first.areaName.text != ""));
			// The open area shows its three stages (land/area), the first in progress.
			Host.Tap(first.button);
			Assert.True(Host.Wait(() => map.stageCell[2].title.text != ""));
			Assert.True(map.stageCell[0].progress.activeSelf);
			Assert.True(map.stageCell[1].locked.activeSelf);
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}
}
