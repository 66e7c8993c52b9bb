/*
 * Checks a pool of Spine figures kept by name: a figure put in is handed out first, a second ask
 * clones a new one under the given transform, and an unknown name gives null. The clone is then
 * played to show it runs its own skeleton and animation state apart from the pooled figure.
 */
using System.IO;
using UnityEngine;
using Xunit;

[Collection("UnityEngine")]
public class SpinePoolTests
{
    const string SKELETON = "{\"bones\":[{\"name\":\"root\"}],\"events\":{\"hit\":{}},"
        + "\"animations\":{\"idle\":{\"events\":[{\"time\":0.5,\"name\":\"hit\"}],"
        + "\"bones\":{\"root\":{\"rotate\":[{\"time\":0},{\"time\":1,\"angle\":5}]}}}}}";

    [Fact]
    public void AFigurePutBackIsHandedOutAgainAndAnotherIsClonedWhenNoneIsFree()
    {
        EngineLoop.Reset();
        SpinePool pool = new GameObject("SpinePool").AddComponent<SpinePool>();
        Transform view = new GameObject("view").transform;
        SkeletonDataAsset data = ScriptableObject.CreateInstance<SkeletonDataAsset>();
        // The skeleton has one root bone and an idle animation one second long with a hit event at
        // half a second.
        data.skeletonJSON = LoadText("hero", SKELETON);
        GameObject figure = new GameObject("hero");
        figure.SetActive(false);
        SkeletonAnimation hero = figure.AddComponent<SkeletonAnimation>();
        hero.skeletonDataAsset = data;

        pool.Put("hero", hero);
        // The first Get takes the figure that was put in, so the pool holds none free and the
        // second Get must clone one.
        SkeletonAnimation first = pool.Get("hero", view);
        SkeletonAnimation second = pool.Get("hero", view);

        Assert.Same(hero, first);
        Assert.Same(view, second.transform.parent);
        Assert.NotSame(hero, second);
        Assert.Null(pool.Get("other", view));

        // Only the clone is played: the event handler must fire once at 0.5 s, and the done
        // callback once at the end; the 40 frames are enough for both.
        second.gameObject.SetActive(true);
        int hits = 0, done = 0;
        second.state.Event += (state, track, e) => hits++;
        second.PlayClip("idle", false, () => done++);
        EngineLoop.RunFrames(40);

        Assert.Equal(1, hits);
        Assert.Equal(1, done);
        Assert.NotSame(first.Skeleton, second.Skeleton);
        // The first figure was never played, so it has no animation name.
        Assert.Null(first.AnimationName);
    }

    /// <summary>A text asset as the engine reads it from res/ of the data folder.</summary>
    static TextAsset LoadText(string name, string text)
    {
        string dataPath = Application.dataPath;
        string folder = Path.Combine(Path.GetTempPath(), "spinepool-" + System.Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "res"));
        File.WriteAllText(Path.Combine(folder, "res", name + ".json"), text);
        // The finally block restores the data path and deletes the temporary folder even if the
        // load throws.
        try {
            Application.dataPath = folder;
            return Resources.Load<TextAsset>(name);
        } finally {
            Application.dataPath = dataPath;
            Directory.Delete(folder, true);
        }
    }
}
