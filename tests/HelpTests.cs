using UnityEngine;
using Xunit;

// The help: a building's info popup (its help button) opens the help on the building's section, whose
// tip button lists the tips; the top menu's tip button opens it on the status section. The back key in
// the city asks whether to quit, and its cancel stays.
[Collection("UnityEngine")]
public class HelpTests
{
	public HelpTests(StandIn standIn)
	{
		Host.ToCity(standIn);
	}

	[Fact]
	public void TheHelpOpensOnItsSectionAndListsTheTips()
	{
		CityScene city = CityTests.City();
		Host.Tap(city.buttonHandler, CityId.lab.ToString());
		CityInfoPopup info = Host.Shown<CityInfoPopup>();
		Host.Tap(info.btnInfo);
		HelpInfoPopup help = Host.Shown<HelpInfoPopup>();
		var building = (InfoPopupBuilding)help.tabs.GetActiveTab();
		Assert.True(building.view5.activeSelf && !building.view1.activeSelf);

		Host.Tap(help.showTipBtn);
		HelpPopup tips = Host.Shown<HelpPopup>();
		Assert.Equal(Message.Get("TIP_2"), tips.grid.GetCellComponent<HelpTextCell>(0, 0).labelText.text);
		Host.Tap(tips.ok_btn);
		Host.Tap(help.GetButtonObject(PopupBase.CLOSE));
		Assert.True(Host.Wait(() => !help.IsVisible() && !tips.IsVisible()));

		Host.Tap(Host.Find<TopMenu>().buttons, "tip_btn");
		Host.Shown<HelpInfoPopup>();
		Assert.Same(help.tabs.GetTab(0), help.tabs.GetActiveTab());
		Host.Tap(help.GetButtonObject(PopupBase.CLOSE));
		Assert.True(Host.Wait(() => !help.IsVisible()));

		Back();
		Assert.True(Host.Wait(() => !info.IsVisible()));
		Back();
		QuitPopup quit = Host.Shown<QuitPopup>();
		Host.Tap(quit.GetButtonObject(ConfirmPopupImpl.CANCEL));
		Assert.True(Host.Wait(() => !quit.IsVisible()));
	}

	static void Back()
	{
		Input.keysDown.Add(KeyCode.Escape);
		EngineLoop.Frame();
		Input.keysUp.Add(KeyCode.Escape);
	}
}
