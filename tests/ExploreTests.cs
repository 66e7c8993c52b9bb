using System;
using System.Linq;
using System.Reflection;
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
		if ((string)name == "explore") {
			var scene = Host.Find<ExploreScene>();
			Fill(scene, scene, 3);
			foreach (Spotlight light in scene.GetComponentsInChildren<Spotlight>(true)) light.radarAnim.gameObject.AddComponent<UIWidget>();
			new GameObject("back_camera", typeof(Camera)) { layer = RenderLayerMethod.GetLayerNo(RenderLayer.EXPLORE_BACK1) }.transform.SetParent(scene.transform, false);
		}
	}

	/// <summary>The scene's parts under a part, levels deep: one of a class that the scene holds already is that one, else a blank one.</summary>
	static void Fill(Component scene, Component part, int levels)
	{
		foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			object value = field.GetValue(part);
			if (value == null && (field.FieldType == typeof(GameObject) || field.FieldType == typeof(Transform))) {
				var child = new GameObject(field.Name);
				child.transform.SetParent(part.transform, false);
				field.SetValue(part, field.FieldType == typeof(Transform) ? child.transform : child);
			} else if (value == null && typeof(Component).IsAssignableFrom(field.FieldType) && !field.FieldType.IsAbstract) {
				Component held = typeof(MonoBehaviour).IsAssignableFrom(field.FieldType) ? scene.GetComponentInChildren(field.FieldType, true) : null;
				field.SetValue(part, value = held ?? EngineLoop.CreatePlaceholder(field.Name, field.FieldType, part.transform));
			}
			if (levels > 0 && value is MonoBehaviour inner && inner != part && inner.transform.parent == part.transform) Fill(scene, inner, levels - 1);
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
			// The stage shows its field (the boss, the rewards); explore goes on to the party.
			Host.Tap(map.stageCell[0]);
			var info = Host.Shown<ExploreInfoPopup>();
			Host.Tap(info.GetButton(ExploreInfoPopup.EXPLORE_BUTTON));
			var party = Host.Shown<PartySelectPopup>();
			Assert.True(Host.Wait(() => party.selectView.GetSelectedHeroes().Count > 0));
			Host.Tap(party.GetButton("explore_btn"));
			Assert.True(Host.Wait(() => Application.loadedLevelName == "explore"));
		} finally {
			EventComponent.DeregisterListener("scene_changing", MakeScene);
		}
	}
}
