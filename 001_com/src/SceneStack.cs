using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scenes to go back to: a scene left by a load that asks for it is pushed, unless it is
/// excluded (login, download, battle...), and PreviousScene pops it.
/// </summary>
public static class SceneStack
{
    private static readonly List<string> stack = new List<string>();
    private static readonly HashSet<string> excludes = new HashSet<string>();

    public static void AddExclude(string scene)
    {
        excludes.Add(scene);
    }

    public static string GetCurrentScene()
    {
        return Application.loadedLevelName;
    }

    /// <summary>
    /// Remembers the scene, unless it is excluded or already on top.
    /// </summary>
    public static void Push(string scene)
    {
        if (string.IsNullOrEmpty(scene) || excludes.Contains(scene))
        {
            return;
        }
        if (stack.Count == 0 || stack[stack.Count - 1] != scene)
        {
            stack.Add(scene);
        }
    }

    public static bool HasPreviousScene()
    {
        return stack.Count > 0;
    }

    /// <summary>
    /// The scene to go back to, or null.
    /// </summary>
    public static string PeekPreviousScene()
    {
        return stack.Count > 0 ? stack[stack.Count - 1] : null;
    }

    public static string PopPreviousScene()
    {
        string scene = PeekPreviousScene();
        if (scene != null)
        {
            stack.RemoveAt(stack.Count - 1);
        }
        return scene;
    }

    public static void Clear()
    {
        stack.Clear();
    }
}
