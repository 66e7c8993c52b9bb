using com.evlalix.network;
using input.ex;
using UnityEngine;
using Xunit;

// Faults that stopped jobs: the start run flat out (--pace off) to the city, and the
// device's back key there, which the input poller hands to the screen or the popup on top; the
// count of free developers that the development tab and its develop button read.
[Collection("UnityEngine")]
public class FaultsTests
{
    readonly StandIn standIn;

    public FaultsTests(StandIn standIn)
    {
        this.standIn = standIn;
    }

    /// <summary>A tap of the back key: down (and held) in one frame, up in the next.</summary>
    static void PressBack()
    {
        Input.keysDown.Add(KeyCode.Escape);
        EngineLoop.Frame();
        Input.keysUp.Add(KeyCode.Escape);
        EngineLoop.Frame();
    }

    [Fact]
    public void FlatOutTheStartReachesTheCityWhereTheBackKeyOpensQuitPopupAndClosesIt()
    {
        Host.ToCity(standIn);
        Assert.Equal(new[] { "splash", "download", "login", "city" }, EngineLoop.scenesLoaded);

        // The lord is past the first tutorial, so the city hands the key on: QuitPopup opens.
        var quit = (QuitPopup)SingletonBehaviour<PopupManager>.Inst.GetInstance(typeof(QuitPopup).Name);
        PressBack();
        Assert.True(EngineLoop.RunFrames(60, quit.IsVisible));
        // With the popup on top, the key closes it (and leaves the game running).
        PressBack();
        Assert.True(EngineLoop.RunFrames(60, () => !quit.IsVisible()));
        Assert.Equal("city", Application.loadedLevelName);
    }

    [Fact]
    public void WithNoBuildingInDevelopmentNoDeveloperIsAtWork()
    {
        HeroesTests.LogIn(standIn.Server);
        // DevTab's developer count and its develop button's check read the DEVELOP tasks' slot.
        Assert.Empty(Net.Instance.GetCachedTasks().Get(TaskType.DEVELOP));
        int max = Net.Instance.GetVip().Building_develop_hero_max;
        Assert.Equal(max > 0, Net.Instance.CheckResourceEnough(1, NavigatorCondiType.DEVELOPER));
    }
}
