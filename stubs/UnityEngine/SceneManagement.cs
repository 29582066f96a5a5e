// Stand-in for the Unity engine, which is not served here and is not rebuilt: scenes and UI text,
// with only the members that the game's scripts and the example call.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        // The scene is replaced at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => Player.loading = sceneBuildIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = Player.active };
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
