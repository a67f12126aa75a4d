// A stand-in for Unity's scene manager.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex;
    public string name;
}

public static class SceneManager
{
    public static string[] scenesInBuild;
    public static Action<Scene> sceneLoaded;
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(scenesInBuild, sceneName));

    /// <summary>
    /// This loads at once; Unity loads on the next frame.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        Engine.objects.Clear();
        Engine.pending.Clear();
        active = new Scene { buildIndex = sceneBuildIndex, name = scenesInBuild[sceneBuildIndex] };
        sceneLoaded(active);
    }
}
