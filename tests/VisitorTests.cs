/*
 * Drives the city's visitor screens against the test server's account and checks both the
 * displayed state and the account after each action. A helper closes a popup with the back key.
 * Grids fill asynchronously, so each check polls with Host.Wait. The second test checks only that
 * the visitor popup shows the Visiting status with countdown data.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The visitors job from the city's square: its info popup's visitor button opens the hall
// (legion/visitor); the visitor's cell opens the visitor, where the lord invests (legion/invest),
// finds itself among the investors, uses a ticket for a hero (legion/useticket) and reads the log
// (legion/visitorhistory).
[Collection("UnityEngine")]
public class VisitorTests
{
	readonly GameServer.Server server;

	public VisitorTests(StandIn standIn)
	{
		server = standIn.Server;
		Host.ToCity(standIn);
	}

	/// <summary>
	/// Presses Escape for one frame, releasing it afterwards, then waits until the given popup is
	/// hidden.
	/// </summary>
	static void Back<T>(T popup) where T : PopupBase
	{
		Input.keysDown.Add(KeyCode.Escape);
		EngineLoop.Frame();
		Input.keysUp.Add(KeyCode.Escape);
		Assert.True(Host.Wait(() => !popup.IsVisible()));
	}

	[Fact]
	public void TheLordInvestsInAVisitorAndUsesItsTicket()
	{
		var account = server.Account;
		MsgVisitor visitor = account.Visitors[0];
		CityScene city = CityTests.City();
		Host.Tap(city.buttonHandler, CityId.square.ToString());
		CityInfoPopup info = Host.Shown<CityInfoPopup>();
		CityPopupCell cell = null;
		// The lambda both polls for the cell and captures it once it exists.
		Assert.True(Host.Wait(() => (cell = info.grid.GetCellComponent<CityPopupCell>(0, 0)) != null));
		Host.Tap(cell.btn);
		VisitorHallPopup hall = Host.Shown<VisitorHallPopup>();
		var tab = hall.tabs.GetTab<VisitorSelTab>();
		Assert.True(Host.Wait(() => tab.visitorGrid.components.Length == 1));
		VisitorCell visitorCell = tab.visitorGrid.GetCellComponent<VisitorCell>(0, 0);
		// The visitor cell shows two tickets before any is used.
		Assert.True(Host.Wait(() => visitorCell.ticketCount.text == "x 2"));

		Host.Tap(visitorCell.btn);
		VisitorPopup popup = Host.Shown<VisitorPopup>();
		Host.Tap(popup.GetButtonObject(VisitorPopup.INVEST_BUTTON));
		InvestPopup invest = Host.Shown<InvestPopup>();
		int gold = account.Lord.Gold;
		InvestCell option = null;
		Assert.True(Host.Wait(() => (option = invest.investGrid.GetCellComponent<InvestCell>(0, 0)) != null));
		Host.Tap(option.investButton);
		TitleMessagePopup invested = Host.Shown<TitleMessagePopup>();
		// The lord's gold falls by the first option's gold cost, and the visitor's My_dev equals
		// that option's dev points.
		Assert.Equal(gold - visitor.Inv_options[0].Gold_cost, account.Lord.Gold);
		Assert.Equal(visitor.Inv_options[0].Dev_point, visitor.My_dev);
		Host.Tap(invested.GetButtonObject(PopupBase.BTN_CLOSE));
		Assert.True(Host.Wait(() => !invested.IsVisible()));
		Back(invest);

		// The investors: the rival above the lord.
		Host.Tap(popup.GetButtonObject("info_btn"));
		InvestorListPopup investors = Host.Shown<InvestorListPopup>();
		Assert.True(Host.Wait(() => investors.investGrid.components.Length == 2));
		// The investor list has two rows, and the lord's is the second one, labelled "2. " plus
		// the lord's name.
		Assert.Equal("2. " + account.Lord.Name, investors.investGrid.GetCellComponent<InvestorListCell>(1, 0).lordName.text);
		Back(investors);

		int heroes = account.Heroes.Count;
		Host.Tap(popup.GetButtonObject(VisitorPopup.USE_1_TICKET_BUTTON));
		Assert.True(Host.Wait(() => account.Heroes.Count == heroes + 1));
		// Using one ticket adds one hero and leaves one of the two tickets shown earlier.
		Assert.Equal(1, account.Items.Single(i => i.Type == visitor.Visitor_id).Count);
		// The new hero is shown; the lord taps on.
		HirePopup hired = Host.Shown<HirePopup>();
		// Taps close up to five times, each time running up to thirty frames and stopping early
		// once the hire popup is hidden.
		for (int i = 0; i < 5 && hired.IsVisible(); i++) {
			Host.Tap(hired.GetButtonObject(PopupBase.BTN_CLOSE));
			EngineLoop.RunFrames(30, () => !hired.IsVisible());
		}
		Assert.False(hired.IsVisible());

		Host.Tap(popup.GetButtonObject(VisitorPopup.LOG_BUTTON));
		InvestLogPopup log = Host.Shown<InvestLogPopup>();
		// The log holds two entries after these actions.
		Assert.True(Host.Wait(() => log.investGrid.components.Length == 2));
	}

	[Fact]
	public void AVisitorLeavingWithinTheHourShowsItsCountdown()
	{
		Host.Tap(CityTests.City().buttonHandler, CityId.square.ToString());
		CityInfoPopup info = Host.Shown<CityInfoPopup>();
		CityPopupCell cell = null;
		Assert.True(Host.Wait(() => (cell = info.grid.GetCellComponent<CityPopupCell>(0, 0)) != null));
		Host.Tap(cell.btn);
		var tab = Host.Shown<VisitorHallPopup>().tabs.GetTab<VisitorSelTab>();
		Assert.True(Host.Wait(() => tab.visitorGrid.components.Length == 1));
		Host.Tap(tab.visitorGrid.GetCellComponent<VisitorCell>(0, 0).btn);
		VisitorStatusView status = Host.Shown<VisitorPopup>().visitorStatus;
		// The status view's switch is on Visiting.
		Assert.Equal(VisitorStatus.Visiting.ToString(), status.statusSwitch.enumType);
		// The progress updater holds data, which the countdown display needs.
		Assert.NotNull(status.progressUpdater.GetData());
	}
}
