// Stand-in for the Unity engine's scenes.
namespace UnityEngine.SceneManagement;

public record struct Scene(string name, int buildIndex);

// A scene loads as the next frame starts; the first frame loads scene 0.
public static class SceneManager
{
    public static string[] buildOrder; // the host sets these
    public static System.Action<Scene> sceneLoaded;
    internal static int active, requested;
    public static Scene GetActiveScene() => new(buildOrder[active], active);
    public static void LoadScene(string sceneName) => requested = System.Array.IndexOf(buildOrder, sceneName);
    public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;
}
