using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The den job from its handler: from the city the lord taps the den (CityScene.OnDen); the den shows
// its jackpot and slots (den/index), one held by the rival. The lord takes an empty slot through its
// popup and the deck (den/attackslot), retreats from it (den/retreat), reads the history
// (den/history), then attacks the rival's slot, whose won fight loads the battle scene.
[Collection("UnityEngine")]
public class DenTests
{
	readonly GameServer.Server server;

	public DenTests(StandIn standIn)
	{
		server = standIn.Server;
		Host.ToCity(standIn);
	}

	static void Close<T>() where T : PopupBase
	{
		T popup = Host.Shown<T>();
		Host.Tap(popup.GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.True(Host.Wait(() => !popup.IsVisible()));
	}

	[Fact]
	public void TheLordTakesADenSlotRetreatsAndWinsTheRivalsSlot()
	{
		var den = server.Account.DenSlots;
		using (new SceneContent("den", () => Host.Find<DenScene>().slotGrid.cellPrefab = Resources.Load<GameObject>("DenSlotCell"))) {
			Host.Tap(SceneContent.CityButton("den"));
			Assert.True(Host.Wait(() => Application.loadedLevelName == "den"));
			DenScene scene = Host.Find<DenScene>();
			Assert.True(Host.Wait(() => scene.slotGrid.components.Length == den.Count));
			Assert.Equal("1,000", scene.goldLabel.text);
			DenSlotCell held = scene.slotGrid.GetCellComponent<DenSlotCell>(0, 0);
			Assert.Equal("Rival", held.lordName.text);

			// An empty slot is taken with the deck's heroes.
			Host.Tap(scene.slotGrid.GetCellComponent<DenSlotCell>(1, 0).slotBtn);
			DenSlotPopup slot = Host.Shown<DenSlotPopup>();
			Assert.Equal("-", slot.lord_name.text);
			Host.Tap(slot.emptyEnterBtn);
			AttackPopup attack = Host.Shown<AttackPopup>();
			Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded()));
			Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
			Assert.True(Host.Wait(() => slot.retreatBtn.gameObject.activeSelf));
			Assert.Equal(server.Account.Lord.Id, den[1].Lord_simple.Lord_id);
			Assert.Equal(server.Account.Lord.Name, slot.lord_name.text);
			Close<TitleMessagePopup>();

			// Its retreat button empties it again.
			Host.Tap(slot.retreatBtn);
			ConfirmPopup confirm = Host.Shown<ConfirmPopup>();
			Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
			Assert.True(Host.Wait(() => !slot.IsVisible()));
			Assert.True(den[1].Is_empty);
			Close<TitleMessagePopup>();

			Host.Tap(scene.historyBtn);
			DenHistoryPopup history = Host.Shown<DenHistoryPopup>();
			Assert.True(Host.Wait(() => history.history_grid.components.Length == 1));
			// The back key closes it, and the den is asked again.
			Input.keysDown.Add(KeyCode.Escape);
			EngineLoop.Frame();
			Input.keysUp.Add(KeyCode.Escape);
			Assert.True(Host.Wait(() => !history.IsVisible()));

			// The rival's slot: the admission fee, then the won fight loads the battle scene.
			int gold = server.Account.Lord.Gold;
			Host.Tap(held.slotBtn);
			slot = Host.Shown<DenSlotPopup>();
			Assert.Equal("Rival", slot.lord_name.text);
			Host.Tap(slot.enterBtn);
			confirm = Host.Shown<ConfirmPopup>();
			Host.Tap(confirm.GetButtonObject(ConfirmPopup.OK));
			attack = Host.Shown<AttackPopup>();
			// The deck open before is shown again: its views load the rival's and the lord's heroes anew.
			Assert.True(Host.Wait(() => attack.offenseView.IsLoaded() && attack.defenseView.IsLoaded() && attack.defenseView.GetHeroes().Count == 1 && attack.offenseView.GetHeroes().Count > 0));
			Host.Tap(attack.GetButtonObject(AttackPopup.ATTACK_BUTTON));
			Assert.True(Host.Wait(() => !attack.IsVisible()));
			Assert.Equal(server.Account.Lord.Id, den[0].Lord_simple.Lord_id);
			Assert.Equal(gold - 100, server.Account.Lord.Gold);
			var fight = server.Account.DenHistory.Last();
			var report = server.Account.Report(fight.Battle_report_id);
			Assert.Equal("ATTACK", report.Type_party_winner);
			Assert.Equal(den[0].Heroes.Select(h => h.Id), report.Battle_party_attack.Hero_ids);
			Assert.True(Host.Wait(() => Application.loadedLevelName == "battle"));
		}
	}
}

/// <summary>
/// The host's part: what a scene holds, made when the scene of that name is loaded, before its
/// objects start; a building's button under the city.
/// </summary>
internal class SceneContent : IDisposable
{
	readonly GameObject host = new GameObject("scene content");

	internal SceneContent(string scene, Action make)
	{
		UnityEngine.Object.DontDestroyOnLoad(host);
		var loaded = host.AddComponent<SceneLoaded>();
		loaded.scene = scene;
		loaded.make = make;
	}

	public void Dispose()
	{
		UnityEngine.Object.DestroyImmediate(host);
	}

	/// <summary>The button of a city's building, under the city's button handler.</summary>
	internal static GameObject CityButton(string name)
	{
		ButtonHandler buttons = Host.Find<CityScene>().buttonHandler;
		var button = new GameObject(name, typeof(UIButton));
		button.transform.SetParent(buttons.transform, false);
		buttons.InitButtons();
		return button;
	}

	class SceneLoaded : MonoBehaviour
	{
		internal string scene;
		internal Action make;

		void OnLevelWasLoaded(int level)
		{
			if (Application.loadedLevelName == scene) make();
		}
	}
}
