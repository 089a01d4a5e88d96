// Stand-in for the Unity engine's scene manager.
namespace UnityEngine.SceneManagement;

public struct Scene { public int buildIndex; }

public static class SceneManager
{
    static Scene active;
    public static Scene GetActiveScene() => active;

    /// <summary>
    /// Switches immediately and builds nothing, unlike Unity, which loads the scene's objects at
    /// frame end.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        active.buildIndex = sceneBuildIndex;
        GameObject.loaded.Clear();
        MonoBehaviour.waiting.Clear();
    }
}
