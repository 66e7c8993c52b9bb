using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Changes scenes. Before each load it runs the one-shot callbacks registered for it (the leaving
/// screen releases its resources); after the load it calls the load's callback. A load may push
/// the scene it leaves on the SceneStack, and PreviousScene goes back to it. The loader lives
/// across scenes.
/// </summary>
public class SceneLoader : SingletonBehaviour<SceneLoader>
{
    public const string DEFAULT_SCENE = SceneId.city;
    private readonly List<Action<string>> preCallbacks = new List<Action<string>>();
    private Action<string> loadedCallback;
    private string loading;

    protected override void AwakeImpl()
    {
        DontDestroyOnLoad(gameObject);
    }

    public void AddOneShotPreCallback(Action<string> callback)
    {
        preCallbacks.Add(callback);
    }

    /// <summary>
    /// Loads the scene; with push, the scene left is remembered for PreviousScene.
    /// </summary>
    public static void Load(string scene, bool push = true, Action<string> callback = null)
    {
        if (push)
        {
            SceneStack.Push(SceneStack.GetCurrentScene());
        }
        SceneLoader loader = Instance;
        if (loader != null)
        {
            loader.RunPreCallbacks(scene);
            loader.loading = scene;
            loader.loadedCallback = callback;
        }
        Application.LoadLevel(scene);
    }

    /// <summary>
    /// Goes back to the remembered scene, or to the city when none is.
    /// </summary>
    public static void PreviousScene(Action<string> callback)
    {
        string scene = SceneStack.PopPreviousScene() ?? DEFAULT_SCENE;
        Load(scene, false, callback);
    }

    private void RunPreCallbacks(string scene)
    {
        Action<string>[] callbacks = preCallbacks.ToArray();
        preCallbacks.Clear();
        foreach (Action<string> c in callbacks)
        {
            c(scene);
        }
    }

    void OnLevelWasLoaded(int level)
    {
        if (loading == null || loading != Application.loadedLevelName)
        {
            return;
        }
        Action<string> callback = loadedCallback;
        loading = null;
        loadedCallback = null;
        if (callback != null)
        {
            callback(Application.loadedLevelName);
        }
    }
}
