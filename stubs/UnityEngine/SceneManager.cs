// Stands in for the Unity engine's scenes: the start registers the code that builds each one.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

public static class SceneManager
{
    static Dictionary<string, Action> scenes = new();
    static string active;
    static string requested;

    public static void Register(string name, Action build)
    {
        scenes[name] = build;
    }

    /// <summary>
    /// At the end of the step every object goes and the scene is built afresh.
    /// </summary>
    public static void LoadScene(string sceneName)
    {
        requested = sceneName;
    }

    public static Scene GetActiveScene()
    {
        return new Scene { name = active };
    }

    internal static void Build()
    {
        if (requested == null)
        {
            return;
        }
        active = requested;
        requested = null;
        Engine.objects.Clear();
        Engine.pending.Clear();
        Engine.Print($"scene {active} loads");
        scenes[active]();
    }
}
