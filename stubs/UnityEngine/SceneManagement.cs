// Stands in for the engine's UnityEngine.SceneManagement: only the active scene's name changes; no scene is loaded.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        internal static string active = "";
        public static Scene GetActiveScene() { return new Scene { name = active }; }
        public static void LoadScene(string sceneName) { active = sceneName; }
    }
}
