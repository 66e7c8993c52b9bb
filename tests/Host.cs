using System;
using System.Linq;
using com.evlalix.network;
using UnityEngine;
using Xunit;

/// <summary>
/// The host's part in the job tests: the start runs the program to the city, as on a device that signed
/// in as a guest before; then the host taps what the scene shows and runs frames.
/// </summary>
internal static class Host
{
    /// <summary>Runs the start from its first scene to the city against the server stand-in.</summary>
    internal static void ToCity(StandIn standIn)
    {
        // The answers on their way to an earlier run are handled in that run, as its program ends after them.
        if (Net.Instance != null) {
            var requests = (System.Collections.IEnumerable)Net.Instance.GetType().GetField("requests", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Net.Instance);
            Wait(() => !requests.Cast<object>().Any());
        }
        // A new run of the program: no tutorial state and no popup of an earlier run on the input stack.
        Net.Instance = null;
        Singleton<TutorialManager>.Instance.Dispose();
        input.ex.InputListenerStack.Instance.Dispose();
        Environment.SetEnvironmentVariable("CDN", standIn.Url);
        config.ex.GamePrefs.SetBool(PrefId.INTRO, false);
        var start = new GameStart.Start { server = standIn.Url, guest = true, targetScene = "city", seconds = 60 };
        Assert.True(start.Run(), string.Join(", ", start.missing) + " at " + Application.loadedLevelName);
    }

    /// <summary>The object of that type that the start made for the scene.</summary>
    internal static T Find<T>() where T : Component
    {
        return UnityEngine.Object.FindObjectsOfType<T>().First();
    }

    /// <summary>Taps the button named so under the handler, as a user would.</summary>
    internal static void Tap(ButtonHandler buttons, string name)
    {
        Tap(buttons.GetButtonObject(name));
    }

    internal static void Tap(Component button)
    {
        Tap(button.gameObject);
    }

    internal static void Tap(GameObject button)
    {
        Assert.NotNull(button);
        UICamera.Notify(button, "OnClick", null);
    }

    /// <summary>Runs frames, with time for the server stand-in to answer, until done or about ten seconds have passed.</summary>
    internal static bool Wait(Func<bool> done)
    {
        for (int i = 0; i < 1000 && !done(); i++) {
            System.Threading.Thread.Sleep(10);
            EngineLoop.Frame();
        }
        return done();
    }

    /// <summary>The popup of that class as the popup manager holds it, once it is shown.</summary>
    internal static T Shown<T>() where T : PopupBase
    {
        var popup = (T)SingletonBehaviour<PopupManager>.Inst.GetInstance(typeof(T).Name);
        Assert.True(Wait(popup.IsVisible), typeof(T).Name + " is not shown");
        return popup;
    }

    /// <summary>Taps the guide button of the quest's cell in the general tab of the slide menu's quest popup.</summary>
    internal static void Guide(MsgQuest quest)
    {
        Tap(Find<SlideMenu>().GetComponent<ButtonHandler>(), BottomButton.QUEST.ToString());
        QuestTab quests = Shown<QuestPopup>().tabs.tabs.Cast<QuestTab>().First(t => t.tabType == QuestType.General);
        Tap(quests.tabButton);
        QuestCell cell = null;
        Assert.True(Wait(() => (cell = Enumerable.Range(0, quests.grid.GetRowCount())
            .Select(r => quests.grid.GetCellComponent<QuestCell>(r, 0)).FirstOrDefault(c => c != null && c.title.text == quest.Title)) != null));
        Tap(cell.naviBtn);
    }
}
